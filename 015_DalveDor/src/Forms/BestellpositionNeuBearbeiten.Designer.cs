namespace DalveDor.Forms
{
    partial class BestellpositionNeuBearbeiten
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BestellpositionNeuBearbeiten));
            this.feldBezeichnung = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldMengeneinheit = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldAnzahl = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldKuztext = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldPreis = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldAnzahlProEinheit = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldPSPElement = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldCOAuftrag = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldKostenstelleAbweichend = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldCOAuftragAbweichend = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldPSPElementAbweichend = new ZenraVo.CTR.HuDatenfeldDyn();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.feldOhneRechnung = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldLiefertermin = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldAnlage = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldWareneingangsstandort = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldKatalognummer = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldVereinzeln = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldMaterialtyp = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldAktiv = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldKontierungstyp = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldMwSt = new ZenraVo.CTR.HuDatenfeldDyn();
            this.pnlFooter.SuspendLayout();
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
            this.feldBezeichnung.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feldBezeichnung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldBezeichnung.Berechtigt = true;
            this.feldBezeichnung.Bezeichnung = "Bezeichnung";
            this.feldBezeichnung.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldBezeichnung.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldBezeichnung.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldBezeichnung.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldBezeichnung.DatenTyp = "VARCHAR";
            this.feldBezeichnung.Default = null;
            this.feldBezeichnung.Editierbar = true;
            this.feldBezeichnung.FeldDefinitionID = 0;
            this.feldBezeichnung.Location = new System.Drawing.Point(12, 17);
            this.feldBezeichnung.Maskiert = false;
            this.feldBezeichnung.MaximaleBreite = false;
            this.feldBezeichnung.MaxLength = 25;
            this.feldBezeichnung.Name = "feldBezeichnung";
            this.feldBezeichnung.Pflichtfeld = true;
            this.feldBezeichnung.Regel = null;
            this.feldBezeichnung.RegelToolTip = null;
            this.feldBezeichnung.Sichtbar = true;
            this.feldBezeichnung.Size = new System.Drawing.Size(392, 24);
            this.feldBezeichnung.Spaltenname = "";
            this.feldBezeichnung.TabIndex = 23;
            this.feldBezeichnung.Wert = null;
            this.feldBezeichnung.WertID = null;
            this.feldBezeichnung.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_HasChanged);
            // 
            // feldMengeneinheit
            // 
            this.feldMengeneinheit.Anzahl_Zeilen = 1;
            this.feldMengeneinheit.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldMengeneinheit.AuswahlBoxSQL = null;
            this.feldMengeneinheit.AuswahlBoxSQLSpalteID = "ID";
            this.feldMengeneinheit.AuswahlBoxSQLSpaltenVisible = new string[] {
        "Bezeichnung",
        "SAPKurzform",
        "IsDecimal"};
            this.feldMengeneinheit.AuswahlBoxSQLSpalteVALUE = "Bezeichnung";
            this.feldMengeneinheit.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.DataTable;
            this.feldMengeneinheit.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldMengeneinheit.Berechtigt = true;
            this.feldMengeneinheit.Bezeichnung = "Mengeneinheit";
            this.feldMengeneinheit.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldMengeneinheit.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldMengeneinheit.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldMengeneinheit.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldMengeneinheit.DatenTyp = "INTEGER";
            this.feldMengeneinheit.Default = null;
            this.feldMengeneinheit.Editierbar = false;
            this.feldMengeneinheit.FeldDefinitionID = 0;
            this.feldMengeneinheit.Location = new System.Drawing.Point(12, 47);
            this.feldMengeneinheit.Maskiert = false;
            this.feldMengeneinheit.MaximaleBreite = false;
            this.feldMengeneinheit.MaxLength = 450;
            this.feldMengeneinheit.Name = "feldMengeneinheit";
            this.feldMengeneinheit.Pflichtfeld = true;
            this.feldMengeneinheit.Regel = null;
            this.feldMengeneinheit.RegelToolTip = null;
            this.feldMengeneinheit.Sichtbar = true;
            this.feldMengeneinheit.Size = new System.Drawing.Size(392, 24);
            this.feldMengeneinheit.Spaltenname = "";
            this.feldMengeneinheit.TabIndex = 29;
            this.feldMengeneinheit.Wert = null;
            this.feldMengeneinheit.WertID = null;
            this.feldMengeneinheit.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_HasChanged);
            // 
            // feldAnzahl
            // 
            this.feldAnzahl.Anzahl_Zeilen = 1;
            this.feldAnzahl.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldAnzahl.AuswahlBoxSQL = null;
            this.feldAnzahl.AuswahlBoxSQLSpalteID = null;
            this.feldAnzahl.AuswahlBoxSQLSpaltenVisible = null;
            this.feldAnzahl.AuswahlBoxSQLSpalteVALUE = null;
            this.feldAnzahl.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feldAnzahl.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldAnzahl.Berechtigt = true;
            this.feldAnzahl.Bezeichnung = "Anzahl";
            this.feldAnzahl.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldAnzahl.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldAnzahl.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldAnzahl.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldAnzahl.DatenTyp = "INTEGER";
            this.feldAnzahl.Default = null;
            this.feldAnzahl.Editierbar = true;
            this.feldAnzahl.FeldDefinitionID = 0;
            this.feldAnzahl.Location = new System.Drawing.Point(453, 47);
            this.feldAnzahl.Maskiert = false;
            this.feldAnzahl.MaximaleBreite = false;
            this.feldAnzahl.MaxLength = 40;
            this.feldAnzahl.Name = "feldAnzahl";
            this.feldAnzahl.Pflichtfeld = true;
            this.feldAnzahl.Regel = null;
            this.feldAnzahl.RegelToolTip = null;
            this.feldAnzahl.Sichtbar = true;
            this.feldAnzahl.Size = new System.Drawing.Size(392, 24);
            this.feldAnzahl.Spaltenname = "";
            this.feldAnzahl.TabIndex = 38;
            this.feldAnzahl.Wert = null;
            this.feldAnzahl.WertID = null;
            this.feldAnzahl.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_HasChanged);
            // 
            // feldKuztext
            // 
            this.feldKuztext.Anzahl_Zeilen = 10;
            this.feldKuztext.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldKuztext.AuswahlBoxSQL = null;
            this.feldKuztext.AuswahlBoxSQLSpalteID = null;
            this.feldKuztext.AuswahlBoxSQLSpaltenVisible = null;
            this.feldKuztext.AuswahlBoxSQLSpalteVALUE = null;
            this.feldKuztext.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feldKuztext.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldKuztext.Berechtigt = true;
            this.feldKuztext.Bezeichnung = "Kurztext";
            this.feldKuztext.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldKuztext.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldKuztext.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldKuztext.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldKuztext.DatenTyp = "VARCHAR";
            this.feldKuztext.Default = null;
            this.feldKuztext.Editierbar = true;
            this.feldKuztext.FeldDefinitionID = 0;
            this.feldKuztext.Location = new System.Drawing.Point(12, 378);
            this.feldKuztext.Maskiert = false;
            this.feldKuztext.MaximaleBreite = true;
            this.feldKuztext.MaxLength = 1200;
            this.feldKuztext.Name = "feldKuztext";
            this.feldKuztext.Pflichtfeld = false;
            this.feldKuztext.Regel = null;
            this.feldKuztext.RegelToolTip = null;
            this.feldKuztext.Sichtbar = true;
            this.feldKuztext.Size = new System.Drawing.Size(831, 204);
            this.feldKuztext.Spaltenname = "";
            this.feldKuztext.TabIndex = 39;
            this.feldKuztext.Wert = "\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n";
            this.feldKuztext.WertID = null;
            this.feldKuztext.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_HasChanged);
            // 
            // feldPreis
            // 
            this.feldPreis.Anzahl_Zeilen = 1;
            this.feldPreis.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldPreis.AuswahlBoxSQL = null;
            this.feldPreis.AuswahlBoxSQLSpalteID = null;
            this.feldPreis.AuswahlBoxSQLSpaltenVisible = null;
            this.feldPreis.AuswahlBoxSQLSpalteVALUE = null;
            this.feldPreis.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feldPreis.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldPreis.Berechtigt = true;
            this.feldPreis.Bezeichnung = "Preis (Netto)";
            this.feldPreis.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldPreis.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldPreis.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldPreis.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldPreis.DatenTyp = "VARCHAR";
            this.feldPreis.Default = null;
            this.feldPreis.Editierbar = true;
            this.feldPreis.FeldDefinitionID = 0;
            this.feldPreis.Location = new System.Drawing.Point(12, 77);
            this.feldPreis.Maskiert = false;
            this.feldPreis.MaximaleBreite = false;
            this.feldPreis.MaxLength = 40;
            this.feldPreis.Name = "feldPreis";
            this.feldPreis.Pflichtfeld = true;
            this.feldPreis.Regel = null;
            this.feldPreis.RegelToolTip = null;
            this.feldPreis.Sichtbar = true;
            this.feldPreis.Size = new System.Drawing.Size(392, 24);
            this.feldPreis.Spaltenname = "";
            this.feldPreis.TabIndex = 40;
            this.feldPreis.Wert = null;
            this.feldPreis.WertID = null;
            this.feldPreis.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_HasChanged);
            // 
            // feldAnzahlProEinheit
            // 
            this.feldAnzahlProEinheit.Anzahl_Zeilen = 1;
            this.feldAnzahlProEinheit.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldAnzahlProEinheit.AuswahlBoxSQL = null;
            this.feldAnzahlProEinheit.AuswahlBoxSQLSpalteID = null;
            this.feldAnzahlProEinheit.AuswahlBoxSQLSpaltenVisible = null;
            this.feldAnzahlProEinheit.AuswahlBoxSQLSpalteVALUE = null;
            this.feldAnzahlProEinheit.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feldAnzahlProEinheit.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldAnzahlProEinheit.Berechtigt = true;
            this.feldAnzahlProEinheit.Bezeichnung = "Anzahl pro Preiseinheit";
            this.feldAnzahlProEinheit.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldAnzahlProEinheit.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldAnzahlProEinheit.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldAnzahlProEinheit.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldAnzahlProEinheit.DatenTyp = "INTEGER";
            this.feldAnzahlProEinheit.Default = null;
            this.feldAnzahlProEinheit.Editierbar = true;
            this.feldAnzahlProEinheit.FeldDefinitionID = 0;
            this.feldAnzahlProEinheit.Location = new System.Drawing.Point(453, 77);
            this.feldAnzahlProEinheit.Maskiert = false;
            this.feldAnzahlProEinheit.MaximaleBreite = false;
            this.feldAnzahlProEinheit.MaxLength = 40;
            this.feldAnzahlProEinheit.Name = "feldAnzahlProEinheit";
            this.feldAnzahlProEinheit.Pflichtfeld = true;
            this.feldAnzahlProEinheit.Regel = null;
            this.feldAnzahlProEinheit.RegelToolTip = null;
            this.feldAnzahlProEinheit.Sichtbar = true;
            this.feldAnzahlProEinheit.Size = new System.Drawing.Size(392, 24);
            this.feldAnzahlProEinheit.Spaltenname = "";
            this.feldAnzahlProEinheit.TabIndex = 41;
            this.feldAnzahlProEinheit.Wert = null;
            this.feldAnzahlProEinheit.WertID = null;
            this.feldAnzahlProEinheit.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_HasChanged);
            // 
            // feldPSPElement
            // 
            this.feldPSPElement.Anzahl_Zeilen = 1;
            this.feldPSPElement.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldPSPElement.AuswahlBoxSQL = null;
            this.feldPSPElement.AuswahlBoxSQLSpalteID = "ID";
            this.feldPSPElement.AuswahlBoxSQLSpaltenVisible = new string[] {
        "Element",
        "Text",
        "Nummer",
        "Investiv"};
            this.feldPSPElement.AuswahlBoxSQLSpalteVALUE = "Element";
            this.feldPSPElement.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.DataTable;
            this.feldPSPElement.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldPSPElement.Berechtigt = true;
            this.feldPSPElement.Bezeichnung = "PSP Element";
            this.feldPSPElement.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldPSPElement.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldPSPElement.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldPSPElement.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldPSPElement.DatenTyp = "INTEGER";
            this.feldPSPElement.Default = null;
            this.feldPSPElement.Editierbar = false;
            this.feldPSPElement.FeldDefinitionID = 0;
            this.feldPSPElement.Location = new System.Drawing.Point(453, 107);
            this.feldPSPElement.Maskiert = false;
            this.feldPSPElement.MaximaleBreite = false;
            this.feldPSPElement.MaxLength = 450;
            this.feldPSPElement.Name = "feldPSPElement";
            this.feldPSPElement.Pflichtfeld = true;
            this.feldPSPElement.Regel = null;
            this.feldPSPElement.RegelToolTip = null;
            this.feldPSPElement.Sichtbar = true;
            this.feldPSPElement.Size = new System.Drawing.Size(392, 24);
            this.feldPSPElement.Spaltenname = "";
            this.feldPSPElement.TabIndex = 57;
            this.feldPSPElement.Wert = null;
            this.feldPSPElement.WertID = null;
            this.feldPSPElement.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_HasChanged);
            // 
            // feldCOAuftrag
            // 
            this.feldCOAuftrag.Anzahl_Zeilen = 1;
            this.feldCOAuftrag.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldCOAuftrag.AuswahlBoxSQL = null;
            this.feldCOAuftrag.AuswahlBoxSQLSpalteID = "ID";
            this.feldCOAuftrag.AuswahlBoxSQLSpaltenVisible = new string[] {
        "COAuftrag",
        "Auftragstext"};
            this.feldCOAuftrag.AuswahlBoxSQLSpalteVALUE = "COAuftrag";
            this.feldCOAuftrag.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.DataTable;
            this.feldCOAuftrag.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldCOAuftrag.Berechtigt = true;
            this.feldCOAuftrag.Bezeichnung = "COAuftrag";
            this.feldCOAuftrag.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldCOAuftrag.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldCOAuftrag.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldCOAuftrag.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldCOAuftrag.DatenTyp = "INTEGER";
            this.feldCOAuftrag.Default = null;
            this.feldCOAuftrag.Editierbar = false;
            this.feldCOAuftrag.FeldDefinitionID = 0;
            this.feldCOAuftrag.Location = new System.Drawing.Point(453, 167);
            this.feldCOAuftrag.Maskiert = false;
            this.feldCOAuftrag.MaximaleBreite = false;
            this.feldCOAuftrag.MaxLength = 450;
            this.feldCOAuftrag.Name = "feldCOAuftrag";
            this.feldCOAuftrag.Pflichtfeld = true;
            this.feldCOAuftrag.Regel = null;
            this.feldCOAuftrag.RegelToolTip = null;
            this.feldCOAuftrag.Sichtbar = true;
            this.feldCOAuftrag.Size = new System.Drawing.Size(392, 24);
            this.feldCOAuftrag.Spaltenname = "";
            this.feldCOAuftrag.TabIndex = 56;
            this.feldCOAuftrag.Wert = null;
            this.feldCOAuftrag.WertID = null;
            this.feldCOAuftrag.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_HasChanged);
            // 
            // feldKostenstelleAbweichend
            // 
            this.feldKostenstelleAbweichend.Anzahl_Zeilen = 1;
            this.feldKostenstelleAbweichend.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldKostenstelleAbweichend.AuswahlBoxSQL = null;
            this.feldKostenstelleAbweichend.AuswahlBoxSQLSpalteID = null;
            this.feldKostenstelleAbweichend.AuswahlBoxSQLSpaltenVisible = null;
            this.feldKostenstelleAbweichend.AuswahlBoxSQLSpalteVALUE = null;
            this.feldKostenstelleAbweichend.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feldKostenstelleAbweichend.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldKostenstelleAbweichend.Berechtigt = true;
            this.feldKostenstelleAbweichend.Bezeichnung = "Kostenstelle abweichend";
            this.feldKostenstelleAbweichend.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldKostenstelleAbweichend.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldKostenstelleAbweichend.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldKostenstelleAbweichend.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldKostenstelleAbweichend.DatenTyp = "BIT";
            this.feldKostenstelleAbweichend.Default = null;
            this.feldKostenstelleAbweichend.Editierbar = true;
            this.feldKostenstelleAbweichend.FeldDefinitionID = 0;
            this.feldKostenstelleAbweichend.Location = new System.Drawing.Point(12, 137);
            this.feldKostenstelleAbweichend.Maskiert = false;
            this.feldKostenstelleAbweichend.MaximaleBreite = false;
            this.feldKostenstelleAbweichend.MaxLength = 40;
            this.feldKostenstelleAbweichend.Name = "feldKostenstelleAbweichend";
            this.feldKostenstelleAbweichend.Pflichtfeld = false;
            this.feldKostenstelleAbweichend.Regel = null;
            this.feldKostenstelleAbweichend.RegelToolTip = null;
            this.feldKostenstelleAbweichend.Sichtbar = true;
            this.feldKostenstelleAbweichend.Size = new System.Drawing.Size(392, 24);
            this.feldKostenstelleAbweichend.Spaltenname = "";
            this.feldKostenstelleAbweichend.TabIndex = 58;
            this.feldKostenstelleAbweichend.Wert = null;
            this.feldKostenstelleAbweichend.WertID = null;
            this.feldKostenstelleAbweichend.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feldKostenstelleAbweichend_HasChanged);
            // 
            // feldCOAuftragAbweichend
            // 
            this.feldCOAuftragAbweichend.Anzahl_Zeilen = 1;
            this.feldCOAuftragAbweichend.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldCOAuftragAbweichend.AuswahlBoxSQL = null;
            this.feldCOAuftragAbweichend.AuswahlBoxSQLSpalteID = null;
            this.feldCOAuftragAbweichend.AuswahlBoxSQLSpaltenVisible = null;
            this.feldCOAuftragAbweichend.AuswahlBoxSQLSpalteVALUE = null;
            this.feldCOAuftragAbweichend.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feldCOAuftragAbweichend.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldCOAuftragAbweichend.Berechtigt = true;
            this.feldCOAuftragAbweichend.Bezeichnung = "COAuftrag abweichend";
            this.feldCOAuftragAbweichend.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldCOAuftragAbweichend.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldCOAuftragAbweichend.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldCOAuftragAbweichend.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldCOAuftragAbweichend.DatenTyp = "BIT";
            this.feldCOAuftragAbweichend.Default = null;
            this.feldCOAuftragAbweichend.Editierbar = true;
            this.feldCOAuftragAbweichend.FeldDefinitionID = 0;
            this.feldCOAuftragAbweichend.Location = new System.Drawing.Point(12, 167);
            this.feldCOAuftragAbweichend.Maskiert = false;
            this.feldCOAuftragAbweichend.MaximaleBreite = false;
            this.feldCOAuftragAbweichend.MaxLength = 40;
            this.feldCOAuftragAbweichend.Name = "feldCOAuftragAbweichend";
            this.feldCOAuftragAbweichend.Pflichtfeld = false;
            this.feldCOAuftragAbweichend.Regel = null;
            this.feldCOAuftragAbweichend.RegelToolTip = null;
            this.feldCOAuftragAbweichend.Sichtbar = true;
            this.feldCOAuftragAbweichend.Size = new System.Drawing.Size(392, 24);
            this.feldCOAuftragAbweichend.Spaltenname = "";
            this.feldCOAuftragAbweichend.TabIndex = 59;
            this.feldCOAuftragAbweichend.Wert = null;
            this.feldCOAuftragAbweichend.WertID = null;
            this.feldCOAuftragAbweichend.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feldCOAuftragAbweichend_HasChanged);
            // 
            // feldPSPElementAbweichend
            // 
            this.feldPSPElementAbweichend.Anzahl_Zeilen = 1;
            this.feldPSPElementAbweichend.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldPSPElementAbweichend.AuswahlBoxSQL = null;
            this.feldPSPElementAbweichend.AuswahlBoxSQLSpalteID = null;
            this.feldPSPElementAbweichend.AuswahlBoxSQLSpaltenVisible = null;
            this.feldPSPElementAbweichend.AuswahlBoxSQLSpalteVALUE = null;
            this.feldPSPElementAbweichend.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feldPSPElementAbweichend.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldPSPElementAbweichend.Berechtigt = true;
            this.feldPSPElementAbweichend.Bezeichnung = "PSPElement abweichend";
            this.feldPSPElementAbweichend.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldPSPElementAbweichend.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldPSPElementAbweichend.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldPSPElementAbweichend.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldPSPElementAbweichend.DatenTyp = "BIT";
            this.feldPSPElementAbweichend.Default = null;
            this.feldPSPElementAbweichend.Editierbar = true;
            this.feldPSPElementAbweichend.FeldDefinitionID = 0;
            this.feldPSPElementAbweichend.Location = new System.Drawing.Point(12, 107);
            this.feldPSPElementAbweichend.Maskiert = false;
            this.feldPSPElementAbweichend.MaximaleBreite = false;
            this.feldPSPElementAbweichend.MaxLength = 40;
            this.feldPSPElementAbweichend.Name = "feldPSPElementAbweichend";
            this.feldPSPElementAbweichend.Pflichtfeld = false;
            this.feldPSPElementAbweichend.Regel = null;
            this.feldPSPElementAbweichend.RegelToolTip = null;
            this.feldPSPElementAbweichend.Sichtbar = true;
            this.feldPSPElementAbweichend.Size = new System.Drawing.Size(392, 24);
            this.feldPSPElementAbweichend.Spaltenname = "";
            this.feldPSPElementAbweichend.TabIndex = 60;
            this.feldPSPElementAbweichend.Wert = null;
            this.feldPSPElementAbweichend.WertID = null;
            this.feldPSPElementAbweichend.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feldPSPElementAbweichend_HasChanged);
            // 
            // pnlFooter
            // 
            this.pnlFooter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlFooter.Controls.Add(this.btnSave);
            this.pnlFooter.Controls.Add(this.btnAbbrechen);
            this.pnlFooter.Location = new System.Drawing.Point(12, 590);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(825, 46);
            this.pnlFooter.TabIndex = 61;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(12, 11);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(150, 23);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Speichern";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAbbrechen.Location = new System.Drawing.Point(663, 11);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(150, 23);
            this.btnAbbrechen.TabIndex = 1;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // feldOhneRechnung
            // 
            this.feldOhneRechnung.Anzahl_Zeilen = 1;
            this.feldOhneRechnung.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldOhneRechnung.AuswahlBoxSQL = null;
            this.feldOhneRechnung.AuswahlBoxSQLSpalteID = null;
            this.feldOhneRechnung.AuswahlBoxSQLSpaltenVisible = null;
            this.feldOhneRechnung.AuswahlBoxSQLSpalteVALUE = null;
            this.feldOhneRechnung.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feldOhneRechnung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldOhneRechnung.Berechtigt = true;
            this.feldOhneRechnung.Bezeichnung = "Ohne Rechnung";
            this.feldOhneRechnung.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldOhneRechnung.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldOhneRechnung.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldOhneRechnung.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldOhneRechnung.DatenTyp = "BIT";
            this.feldOhneRechnung.Default = null;
            this.feldOhneRechnung.Editierbar = true;
            this.feldOhneRechnung.FeldDefinitionID = 0;
            this.feldOhneRechnung.Location = new System.Drawing.Point(451, 317);
            this.feldOhneRechnung.Maskiert = false;
            this.feldOhneRechnung.MaximaleBreite = false;
            this.feldOhneRechnung.MaxLength = 40;
            this.feldOhneRechnung.Name = "feldOhneRechnung";
            this.feldOhneRechnung.Pflichtfeld = false;
            this.feldOhneRechnung.Regel = null;
            this.feldOhneRechnung.RegelToolTip = null;
            this.feldOhneRechnung.Sichtbar = true;
            this.feldOhneRechnung.Size = new System.Drawing.Size(392, 24);
            this.feldOhneRechnung.Spaltenname = "";
            this.feldOhneRechnung.TabIndex = 62;
            this.feldOhneRechnung.Wert = null;
            this.feldOhneRechnung.WertID = null;
            this.feldOhneRechnung.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_HasChanged);
            // 
            // feldLiefertermin
            // 
            this.feldLiefertermin.Anzahl_Zeilen = 1;
            this.feldLiefertermin.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldLiefertermin.AuswahlBoxSQL = null;
            this.feldLiefertermin.AuswahlBoxSQLSpalteID = null;
            this.feldLiefertermin.AuswahlBoxSQLSpaltenVisible = null;
            this.feldLiefertermin.AuswahlBoxSQLSpalteVALUE = null;
            this.feldLiefertermin.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feldLiefertermin.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldLiefertermin.Berechtigt = true;
            this.feldLiefertermin.Bezeichnung = "Liefertermin";
            this.feldLiefertermin.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldLiefertermin.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldLiefertermin.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldLiefertermin.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldLiefertermin.DatenTyp = "DATETIME";
            this.feldLiefertermin.Default = null;
            this.feldLiefertermin.Editierbar = true;
            this.feldLiefertermin.FeldDefinitionID = 0;
            this.feldLiefertermin.Location = new System.Drawing.Point(12, 287);
            this.feldLiefertermin.Maskiert = false;
            this.feldLiefertermin.MaximaleBreite = false;
            this.feldLiefertermin.MaxLength = 40;
            this.feldLiefertermin.Name = "feldLiefertermin";
            this.feldLiefertermin.Pflichtfeld = false;
            this.feldLiefertermin.Regel = null;
            this.feldLiefertermin.RegelToolTip = null;
            this.feldLiefertermin.Sichtbar = true;
            this.feldLiefertermin.Size = new System.Drawing.Size(392, 24);
            this.feldLiefertermin.Spaltenname = "";
            this.feldLiefertermin.TabIndex = 63;
            this.feldLiefertermin.Wert = null;
            this.feldLiefertermin.WertID = null;
            this.feldLiefertermin.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_HasChanged);
            // 
            // feldAnlage
            // 
            this.feldAnlage.Anzahl_Zeilen = 1;
            this.feldAnlage.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldAnlage.AuswahlBoxSQL = null;
            this.feldAnlage.AuswahlBoxSQLSpalteID = null;
            this.feldAnlage.AuswahlBoxSQLSpaltenVisible = null;
            this.feldAnlage.AuswahlBoxSQLSpalteVALUE = null;
            this.feldAnlage.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feldAnlage.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldAnlage.Berechtigt = true;
            this.feldAnlage.Bezeichnung = "Position ist Anlage";
            this.feldAnlage.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldAnlage.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldAnlage.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldAnlage.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldAnlage.DatenTyp = "BIT";
            this.feldAnlage.Default = null;
            this.feldAnlage.Editierbar = true;
            this.feldAnlage.FeldDefinitionID = 0;
            this.feldAnlage.Location = new System.Drawing.Point(12, 347);
            this.feldAnlage.Maskiert = false;
            this.feldAnlage.MaximaleBreite = false;
            this.feldAnlage.MaxLength = 40;
            this.feldAnlage.Name = "feldAnlage";
            this.feldAnlage.Pflichtfeld = false;
            this.feldAnlage.Regel = null;
            this.feldAnlage.RegelToolTip = null;
            this.feldAnlage.Sichtbar = true;
            this.feldAnlage.Size = new System.Drawing.Size(392, 24);
            this.feldAnlage.Spaltenname = "";
            this.feldAnlage.TabIndex = 64;
            this.feldAnlage.Wert = null;
            this.feldAnlage.WertID = null;
            this.feldAnlage.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_HasChanged);
            // 
            // feldWareneingangsstandort
            // 
            this.feldWareneingangsstandort.Anzahl_Zeilen = 1;
            this.feldWareneingangsstandort.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldWareneingangsstandort.AuswahlBoxSQL = null;
            this.feldWareneingangsstandort.AuswahlBoxSQLSpalteID = "StandortID";
            this.feldWareneingangsstandort.AuswahlBoxSQLSpaltenVisible = new string[] {
        "Name"};
            this.feldWareneingangsstandort.AuswahlBoxSQLSpalteVALUE = "Name";
            this.feldWareneingangsstandort.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.DataTable;
            this.feldWareneingangsstandort.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldWareneingangsstandort.Berechtigt = true;
            this.feldWareneingangsstandort.Bezeichnung = "Wareneingangsstandort";
            this.feldWareneingangsstandort.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldWareneingangsstandort.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldWareneingangsstandort.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldWareneingangsstandort.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldWareneingangsstandort.DatenTyp = "INTEGER";
            this.feldWareneingangsstandort.Default = null;
            this.feldWareneingangsstandort.Editierbar = false;
            this.feldWareneingangsstandort.FeldDefinitionID = 0;
            this.feldWareneingangsstandort.Location = new System.Drawing.Point(451, 227);
            this.feldWareneingangsstandort.Maskiert = false;
            this.feldWareneingangsstandort.MaximaleBreite = false;
            this.feldWareneingangsstandort.MaxLength = 450;
            this.feldWareneingangsstandort.Name = "feldWareneingangsstandort";
            this.feldWareneingangsstandort.Pflichtfeld = true;
            this.feldWareneingangsstandort.Regel = null;
            this.feldWareneingangsstandort.RegelToolTip = null;
            this.feldWareneingangsstandort.Sichtbar = true;
            this.feldWareneingangsstandort.Size = new System.Drawing.Size(392, 24);
            this.feldWareneingangsstandort.Spaltenname = "";
            this.feldWareneingangsstandort.TabIndex = 66;
            this.feldWareneingangsstandort.Wert = null;
            this.feldWareneingangsstandort.WertID = null;
            this.feldWareneingangsstandort.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_HasChanged);
            // 
            // feldKatalognummer
            // 
            this.feldKatalognummer.Anzahl_Zeilen = 1;
            this.feldKatalognummer.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldKatalognummer.AuswahlBoxSQL = null;
            this.feldKatalognummer.AuswahlBoxSQLSpalteID = null;
            this.feldKatalognummer.AuswahlBoxSQLSpaltenVisible = null;
            this.feldKatalognummer.AuswahlBoxSQLSpalteVALUE = null;
            this.feldKatalognummer.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feldKatalognummer.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldKatalognummer.Berechtigt = true;
            this.feldKatalognummer.Bezeichnung = "Katalognummer";
            this.feldKatalognummer.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldKatalognummer.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldKatalognummer.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldKatalognummer.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldKatalognummer.DatenTyp = "VARCHAR";
            this.feldKatalognummer.Default = null;
            this.feldKatalognummer.Editierbar = true;
            this.feldKatalognummer.FeldDefinitionID = 0;
            this.feldKatalognummer.Location = new System.Drawing.Point(12, 197);
            this.feldKatalognummer.Maskiert = false;
            this.feldKatalognummer.MaximaleBreite = false;
            this.feldKatalognummer.MaxLength = 40;
            this.feldKatalognummer.Name = "feldKatalognummer";
            this.feldKatalognummer.Pflichtfeld = false;
            this.feldKatalognummer.Regel = null;
            this.feldKatalognummer.RegelToolTip = null;
            this.feldKatalognummer.Sichtbar = true;
            this.feldKatalognummer.Size = new System.Drawing.Size(392, 24);
            this.feldKatalognummer.Spaltenname = "";
            this.feldKatalognummer.TabIndex = 67;
            this.feldKatalognummer.Wert = null;
            this.feldKatalognummer.WertID = null;
            this.feldKatalognummer.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_HasChanged);
            // 
            // feldVereinzeln
            // 
            this.feldVereinzeln.Anzahl_Zeilen = 1;
            this.feldVereinzeln.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldVereinzeln.AuswahlBoxSQL = null;
            this.feldVereinzeln.AuswahlBoxSQLSpalteID = null;
            this.feldVereinzeln.AuswahlBoxSQLSpaltenVisible = null;
            this.feldVereinzeln.AuswahlBoxSQLSpalteVALUE = null;
            this.feldVereinzeln.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feldVereinzeln.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldVereinzeln.Berechtigt = true;
            this.feldVereinzeln.Bezeichnung = "Vereinzeln";
            this.feldVereinzeln.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldVereinzeln.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldVereinzeln.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldVereinzeln.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldVereinzeln.DatenTyp = "BIT";
            this.feldVereinzeln.Default = null;
            this.feldVereinzeln.Editierbar = true;
            this.feldVereinzeln.FeldDefinitionID = 0;
            this.feldVereinzeln.Location = new System.Drawing.Point(12, 317);
            this.feldVereinzeln.Maskiert = false;
            this.feldVereinzeln.MaximaleBreite = false;
            this.feldVereinzeln.MaxLength = 450;
            this.feldVereinzeln.Name = "feldVereinzeln";
            this.feldVereinzeln.Pflichtfeld = false;
            this.feldVereinzeln.Regel = null;
            this.feldVereinzeln.RegelToolTip = "";
            this.feldVereinzeln.Sichtbar = true;
            this.feldVereinzeln.Size = new System.Drawing.Size(392, 24);
            this.feldVereinzeln.Spaltenname = "";
            this.feldVereinzeln.TabIndex = 70;
            this.feldVereinzeln.Wert = null;
            this.feldVereinzeln.WertID = null;
            this.feldVereinzeln.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_HasChanged);
            // 
            // feldMaterialtyp
            // 
            this.feldMaterialtyp.Anzahl_Zeilen = 1;
            this.feldMaterialtyp.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldMaterialtyp.AuswahlBoxSQL = null;
            this.feldMaterialtyp.AuswahlBoxSQLSpalteID = "ID";
            this.feldMaterialtyp.AuswahlBoxSQLSpaltenVisible = new string[] {
        "Bezeichnung",
        "Dienstleistung"};
            this.feldMaterialtyp.AuswahlBoxSQLSpalteVALUE = "Bezeichnung";
            this.feldMaterialtyp.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.DataTable;
            this.feldMaterialtyp.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldMaterialtyp.Berechtigt = true;
            this.feldMaterialtyp.Bezeichnung = "Materialtyp";
            this.feldMaterialtyp.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldMaterialtyp.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldMaterialtyp.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldMaterialtyp.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldMaterialtyp.DatenTyp = "INTEGER";
            this.feldMaterialtyp.Default = null;
            this.feldMaterialtyp.Editierbar = false;
            this.feldMaterialtyp.FeldDefinitionID = 0;
            this.feldMaterialtyp.Location = new System.Drawing.Point(451, 197);
            this.feldMaterialtyp.Maskiert = false;
            this.feldMaterialtyp.MaximaleBreite = false;
            this.feldMaterialtyp.MaxLength = 450;
            this.feldMaterialtyp.Name = "feldMaterialtyp";
            this.feldMaterialtyp.Pflichtfeld = true;
            this.feldMaterialtyp.Regel = null;
            this.feldMaterialtyp.RegelToolTip = null;
            this.feldMaterialtyp.Sichtbar = true;
            this.feldMaterialtyp.Size = new System.Drawing.Size(392, 24);
            this.feldMaterialtyp.Spaltenname = "";
            this.feldMaterialtyp.TabIndex = 69;
            this.feldMaterialtyp.Wert = null;
            this.feldMaterialtyp.WertID = null;
            this.feldMaterialtyp.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_HasChanged);
            // 
            // feldAktiv
            // 
            this.feldAktiv.Anzahl_Zeilen = 1;
            this.feldAktiv.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldAktiv.AuswahlBoxSQL = null;
            this.feldAktiv.AuswahlBoxSQLSpalteID = null;
            this.feldAktiv.AuswahlBoxSQLSpaltenVisible = null;
            this.feldAktiv.AuswahlBoxSQLSpalteVALUE = null;
            this.feldAktiv.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feldAktiv.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldAktiv.Berechtigt = true;
            this.feldAktiv.Bezeichnung = "Aktiv";
            this.feldAktiv.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldAktiv.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldAktiv.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldAktiv.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldAktiv.DatenTyp = "BIT";
            this.feldAktiv.Default = null;
            this.feldAktiv.Editierbar = true;
            this.feldAktiv.FeldDefinitionID = 0;
            this.feldAktiv.Location = new System.Drawing.Point(451, 347);
            this.feldAktiv.Maskiert = false;
            this.feldAktiv.MaximaleBreite = false;
            this.feldAktiv.MaxLength = 450;
            this.feldAktiv.Name = "feldAktiv";
            this.feldAktiv.Pflichtfeld = false;
            this.feldAktiv.Regel = null;
            this.feldAktiv.RegelToolTip = "";
            this.feldAktiv.Sichtbar = true;
            this.feldAktiv.Size = new System.Drawing.Size(392, 24);
            this.feldAktiv.Spaltenname = "";
            this.feldAktiv.TabIndex = 68;
            this.feldAktiv.Wert = null;
            this.feldAktiv.WertID = null;
            this.feldAktiv.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_HasChanged);
            // 
            // feldKontierungstyp
            // 
            this.feldKontierungstyp.Anzahl_Zeilen = 1;
            this.feldKontierungstyp.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldKontierungstyp.AuswahlBoxSQL = null;
            this.feldKontierungstyp.AuswahlBoxSQLSpalteID = "Kontierung";
            this.feldKontierungstyp.AuswahlBoxSQLSpaltenVisible = new string[] {
        "Kontierung",
        "Beschreibung"};
            this.feldKontierungstyp.AuswahlBoxSQLSpalteVALUE = "Kontierung";
            this.feldKontierungstyp.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.DataTable;
            this.feldKontierungstyp.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldKontierungstyp.Berechtigt = true;
            this.feldKontierungstyp.Bezeichnung = "Kontierungstyp";
            this.feldKontierungstyp.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldKontierungstyp.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldKontierungstyp.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldKontierungstyp.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldKontierungstyp.DatenTyp = "VARCHAR";
            this.feldKontierungstyp.Default = null;
            this.feldKontierungstyp.Editierbar = false;
            this.feldKontierungstyp.FeldDefinitionID = 0;
            this.feldKontierungstyp.Location = new System.Drawing.Point(12, 257);
            this.feldKontierungstyp.Maskiert = false;
            this.feldKontierungstyp.MaximaleBreite = false;
            this.feldKontierungstyp.MaxLength = 450;
            this.feldKontierungstyp.Name = "feldKontierungstyp";
            this.feldKontierungstyp.Pflichtfeld = false;
            this.feldKontierungstyp.Regel = null;
            this.feldKontierungstyp.RegelToolTip = null;
            this.feldKontierungstyp.Sichtbar = true;
            this.feldKontierungstyp.Size = new System.Drawing.Size(392, 24);
            this.feldKontierungstyp.Spaltenname = "";
            this.feldKontierungstyp.TabIndex = 71;
            this.feldKontierungstyp.Wert = null;
            this.feldKontierungstyp.WertID = null;
            this.feldKontierungstyp.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_HasChanged);
            // 
            // feldMwSt
            // 
            this.feldMwSt.Anzahl_Zeilen = 1;
            this.feldMwSt.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldMwSt.AuswahlBoxSQL = null;
            this.feldMwSt.AuswahlBoxSQLSpalteID = "ID";
            this.feldMwSt.AuswahlBoxSQLSpaltenVisible = new string[] {
        "MwSt"};
            this.feldMwSt.AuswahlBoxSQLSpalteVALUE = "MwSt";
            this.feldMwSt.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.DataTable;
            this.feldMwSt.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldMwSt.Berechtigt = true;
            this.feldMwSt.Bezeichnung = "MwSt";
            this.feldMwSt.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldMwSt.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldMwSt.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldMwSt.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldMwSt.DatenTyp = "INTEGER";
            this.feldMwSt.Default = null;
            this.feldMwSt.Editierbar = false;
            this.feldMwSt.FeldDefinitionID = 0;
            this.feldMwSt.Location = new System.Drawing.Point(451, 257);
            this.feldMwSt.Maskiert = false;
            this.feldMwSt.MaximaleBreite = false;
            this.feldMwSt.MaxLength = 450;
            this.feldMwSt.Name = "feldMwSt";
            this.feldMwSt.Pflichtfeld = true;
            this.feldMwSt.Regel = null;
            this.feldMwSt.RegelToolTip = null;
            this.feldMwSt.Sichtbar = true;
            this.feldMwSt.Size = new System.Drawing.Size(392, 24);
            this.feldMwSt.Spaltenname = "";
            this.feldMwSt.TabIndex = 72;
            this.feldMwSt.Wert = null;
            this.feldMwSt.WertID = null;
            this.feldMwSt.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_HasChanged);
            // 
            // BestellpositionNeuBearbeiten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(851, 639);
            this.Controls.Add(this.feldMwSt);
            this.Controls.Add(this.feldKontierungstyp);
            this.Controls.Add(this.feldVereinzeln);
            this.Controls.Add(this.feldMaterialtyp);
            this.Controls.Add(this.feldAktiv);
            this.Controls.Add(this.feldKatalognummer);
            this.Controls.Add(this.feldWareneingangsstandort);
            this.Controls.Add(this.feldAnlage);
            this.Controls.Add(this.feldLiefertermin);
            this.Controls.Add(this.feldOhneRechnung);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.feldPSPElementAbweichend);
            this.Controls.Add(this.feldCOAuftragAbweichend);
            this.Controls.Add(this.feldKostenstelleAbweichend);
            this.Controls.Add(this.feldPSPElement);
            this.Controls.Add(this.feldCOAuftrag);
            this.Controls.Add(this.feldAnzahlProEinheit);
            this.Controls.Add(this.feldPreis);
            this.Controls.Add(this.feldKuztext);
            this.Controls.Add(this.feldAnzahl);
            this.Controls.Add(this.feldMengeneinheit);
            this.Controls.Add(this.feldBezeichnung);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BestellpositionNeuBearbeiten";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bestellposition bearbeiten";
            this.pnlFooter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ZenraVo.CTR.HuDatenfeldDyn feldBezeichnung;
        private ZenraVo.CTR.HuDatenfeldDyn feldMengeneinheit;
        private ZenraVo.CTR.HuDatenfeldDyn feldAnzahl;
        private ZenraVo.CTR.HuDatenfeldDyn feldKuztext;
        private ZenraVo.CTR.HuDatenfeldDyn feldPreis;
        private ZenraVo.CTR.HuDatenfeldDyn feldAnzahlProEinheit;
        private ZenraVo.CTR.HuDatenfeldDyn feldPSPElement;
        private ZenraVo.CTR.HuDatenfeldDyn feldCOAuftrag;
        private ZenraVo.CTR.HuDatenfeldDyn feldKostenstelleAbweichend;
        private ZenraVo.CTR.HuDatenfeldDyn feldCOAuftragAbweichend;
        private ZenraVo.CTR.HuDatenfeldDyn feldPSPElementAbweichend;
        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnAbbrechen;
        private ZenraVo.CTR.HuDatenfeldDyn feldOhneRechnung;
        private ZenraVo.CTR.HuDatenfeldDyn feldLiefertermin;
        private ZenraVo.CTR.HuDatenfeldDyn feldAnlage;
        private ZenraVo.CTR.HuDatenfeldDyn feldWareneingangsstandort;
        private ZenraVo.CTR.HuDatenfeldDyn feldKatalognummer;
        private ZenraVo.CTR.HuDatenfeldDyn feldVereinzeln;
        private ZenraVo.CTR.HuDatenfeldDyn feldMaterialtyp;
        private ZenraVo.CTR.HuDatenfeldDyn feldAktiv;
        private ZenraVo.CTR.HuDatenfeldDyn feldKontierungstyp;
        private ZenraVo.CTR.HuDatenfeldDyn feldMwSt;
    }
}
