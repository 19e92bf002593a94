namespace DalveDor.Forms
{
    partial class BestellungNeuBearbeiten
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BestellungNeuBearbeiten));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbClose = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.HistorieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.feldZahlungsbedingungen = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldFirma = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldAngebotNummer = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldAngebotsdatum = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldAngebot = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldBelegdatum = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldAktenzeichen = new ZenraVo.CTR.HuDatenfeldDyn();
            this.btnKopftext = new System.Windows.Forms.Button();
            this.btnFusstext = new System.Windows.Forms.Button();
            this.btnNotiz = new System.Windows.Forms.Button();
            this.btnAddPosition = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.gvPositionen = new System.Windows.Forms.DataGridView();
            this.feldCOAuftrag = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldPSPElement = new ZenraVo.CTR.HuDatenfeldDyn();
            this.ctxClose = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.schließenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblSummeText = new System.Windows.Forms.Label();
            this.lblSumme = new System.Windows.Forms.Label();
            this.lblMwStRedText = new System.Windows.Forms.Label();
            this.lblMwStRed = new System.Windows.Forms.Label();
            this.lblGesamtText = new System.Windows.Forms.Label();
            this.lblGesamtMitRabatt = new System.Windows.Forms.Label();
            this.lblMwStNorText = new System.Windows.Forms.Label();
            this.lblMwStNormal = new System.Windows.Forms.Label();
            this.btnEditPosition = new System.Windows.Forms.Button();
            this.btnDeletePosition = new System.Windows.Forms.Button();
            this.btnRabatt = new System.Windows.Forms.Button();
            this.lblRabattText = new System.Windows.Forms.Label();
            this.lblRabatt = new System.Windows.Forms.Label();
            this.lblGesamtMitMwSt = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnStatus = new System.Windows.Forms.Button();
            this.btnVorschau = new System.Windows.Forms.Button();
            this.feldSachkonto = new ZenraVo.CTR.HuDatenfeldDyn();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvPositionen)).BeginInit();
            this.ctxClose.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbClose,
            this.tsbSave,
            this.HistorieToolStripMenuItem});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1264, 25);
            this.toolStrip1.TabIndex = 42;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbClose
            // 
            this.tsbClose.Image = global::DalveDor.Properties.Resources.GlobalDelete;
            this.tsbClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClose.Name = "tsbClose";
            this.tsbClose.Size = new System.Drawing.Size(78, 22);
            this.tsbClose.Text = "Schließen";
            this.tsbClose.Click += new System.EventHandler(this.tsbClose_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.Image = global::DalveDor.Properties.Resources.speichern;
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(79, 22);
            this.tsbSave.Text = "Speichern";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // HistorieToolStripMenuItem
            // 
            this.HistorieToolStripMenuItem.Image = global::DalveDor.Properties.Resources.GlobalEdit;
            this.HistorieToolStripMenuItem.Name = "HistorieToolStripMenuItem";
            this.HistorieToolStripMenuItem.Size = new System.Drawing.Size(76, 25);
            this.HistorieToolStripMenuItem.Text = "Historie";
            this.HistorieToolStripMenuItem.Click += new System.EventHandler(this.HistorieToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.feldZahlungsbedingungen);
            this.panel1.Controls.Add(this.feldFirma);
            this.panel1.Location = new System.Drawing.Point(0, 27);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(638, 78);
            this.panel1.TabIndex = 43;
            // 
            // feldZahlungsbedingungen
            // 
            this.feldZahlungsbedingungen.Anzahl_Zeilen = 1;
            this.feldZahlungsbedingungen.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldZahlungsbedingungen.AuswahlBoxSQL = null;
            this.feldZahlungsbedingungen.AuswahlBoxSQLSpalteID = "ID";
            this.feldZahlungsbedingungen.AuswahlBoxSQLSpaltenVisible = new string[] {
        "Bezeichnung",
        "Prozent",
        "Ziffer",
        "Code"};
            this.feldZahlungsbedingungen.AuswahlBoxSQLSpalteVALUE = "Bezeichnung";
            this.feldZahlungsbedingungen.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Dynamisch;
            this.feldZahlungsbedingungen.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldZahlungsbedingungen.Berechtigt = true;
            this.feldZahlungsbedingungen.Bezeichnung = "Zahlungsbedingung";
            this.feldZahlungsbedingungen.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldZahlungsbedingungen.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldZahlungsbedingungen.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldZahlungsbedingungen.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldZahlungsbedingungen.DatenTyp = "INTEGER";
            this.feldZahlungsbedingungen.Default = null;
            this.feldZahlungsbedingungen.Editierbar = false;
            this.feldZahlungsbedingungen.FeldDefinitionID = 0;
            this.feldZahlungsbedingungen.Location = new System.Drawing.Point(12, 43);
            this.feldZahlungsbedingungen.Maskiert = false;
            this.feldZahlungsbedingungen.MaximaleBreite = true;
            this.feldZahlungsbedingungen.MaxLength = 450;
            this.feldZahlungsbedingungen.Name = "feldZahlungsbedingungen";
            this.feldZahlungsbedingungen.Pflichtfeld = false;
            this.feldZahlungsbedingungen.Regel = null;
            this.feldZahlungsbedingungen.RegelToolTip = null;
            this.feldZahlungsbedingungen.Sichtbar = true;
            this.feldZahlungsbedingungen.Size = new System.Drawing.Size(618, 24);
            this.feldZahlungsbedingungen.Spaltenname = "";
            this.feldZahlungsbedingungen.TabIndex = 41;
            this.feldZahlungsbedingungen.Wert = null;
            this.feldZahlungsbedingungen.WertID = null;
            this.feldZahlungsbedingungen.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_HasChanged);
            // 
            // feldFirma
            // 
            this.feldFirma.Anzahl_Zeilen = 1;
            this.feldFirma.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldFirma.AuswahlBoxSQL = null;
            this.feldFirma.AuswahlBoxSQLSpalteID = "ID";
            this.feldFirma.AuswahlBoxSQLSpaltenVisible = new string[] {
        "Kreditorennummer",
        "Name",
        "Niederlassung",
        "Strasse",
        "PLZ",
        "Ort",
        "Ansprechpartner",
        "Aktiv"};
            this.feldFirma.AuswahlBoxSQLSpalteVALUE = "Name";
            this.feldFirma.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Dynamisch;
            this.feldFirma.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldFirma.Berechtigt = true;
            this.feldFirma.Bezeichnung = "Firma";
            this.feldFirma.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldFirma.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldFirma.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldFirma.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldFirma.DatenTyp = "INTEGER";
            this.feldFirma.Default = null;
            this.feldFirma.Editierbar = false;
            this.feldFirma.FeldDefinitionID = 0;
            this.feldFirma.Location = new System.Drawing.Point(12, 13);
            this.feldFirma.Maskiert = false;
            this.feldFirma.MaximaleBreite = true;
            this.feldFirma.MaxLength = 450;
            this.feldFirma.Name = "feldFirma";
            this.feldFirma.Pflichtfeld = true;
            this.feldFirma.Regel = null;
            this.feldFirma.RegelToolTip = null;
            this.feldFirma.Sichtbar = true;
            this.feldFirma.Size = new System.Drawing.Size(618, 24);
            this.feldFirma.Spaltenname = "";
            this.feldFirma.TabIndex = 40;
            this.feldFirma.Wert = null;
            this.feldFirma.WertID = null;
            this.feldFirma.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_HasChanged);
            // 
            // feldAngebotNummer
            // 
            this.feldAngebotNummer.Anzahl_Zeilen = 1;
            this.feldAngebotNummer.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldAngebotNummer.AuswahlBoxSQL = null;
            this.feldAngebotNummer.AuswahlBoxSQLSpalteID = null;
            this.feldAngebotNummer.AuswahlBoxSQLSpaltenVisible = null;
            this.feldAngebotNummer.AuswahlBoxSQLSpalteVALUE = null;
            this.feldAngebotNummer.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.KEINE;
            this.feldAngebotNummer.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldAngebotNummer.Berechtigt = true;
            this.feldAngebotNummer.Bezeichnung = "Angebotsnummer";
            this.feldAngebotNummer.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldAngebotNummer.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldAngebotNummer.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldAngebotNummer.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldAngebotNummer.DatenTyp = "VARCHAR";
            this.feldAngebotNummer.Default = null;
            this.feldAngebotNummer.Editierbar = true;
            this.feldAngebotNummer.FeldDefinitionID = 0;
            this.feldAngebotNummer.Location = new System.Drawing.Point(660, 135);
            this.feldAngebotNummer.Maskiert = false;
            this.feldAngebotNummer.MaximaleBreite = false;
            this.feldAngebotNummer.MaxLength = 10;
            this.feldAngebotNummer.Name = "feldAngebotNummer";
            this.feldAngebotNummer.Pflichtfeld = false;
            this.feldAngebotNummer.Regel = null;
            this.feldAngebotNummer.RegelToolTip = null;
            this.feldAngebotNummer.Sichtbar = true;
            this.feldAngebotNummer.Size = new System.Drawing.Size(392, 24);
            this.feldAngebotNummer.Spaltenname = "";
            this.feldAngebotNummer.TabIndex = 47;
            this.feldAngebotNummer.Wert = null;
            this.feldAngebotNummer.WertID = null;
            this.feldAngebotNummer.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_HasChanged);
            // 
            // feldAngebotsdatum
            // 
            this.feldAngebotsdatum.Anzahl_Zeilen = 1;
            this.feldAngebotsdatum.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldAngebotsdatum.AuswahlBoxSQL = null;
            this.feldAngebotsdatum.AuswahlBoxSQLSpalteID = null;
            this.feldAngebotsdatum.AuswahlBoxSQLSpaltenVisible = null;
            this.feldAngebotsdatum.AuswahlBoxSQLSpalteVALUE = null;
            this.feldAngebotsdatum.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.KEINE;
            this.feldAngebotsdatum.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldAngebotsdatum.Berechtigt = true;
            this.feldAngebotsdatum.Bezeichnung = "Angebotsdatum";
            this.feldAngebotsdatum.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldAngebotsdatum.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldAngebotsdatum.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldAngebotsdatum.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldAngebotsdatum.DatenTyp = "DATETIME";
            this.feldAngebotsdatum.Default = null;
            this.feldAngebotsdatum.Editierbar = true;
            this.feldAngebotsdatum.FeldDefinitionID = 0;
            this.feldAngebotsdatum.Location = new System.Drawing.Point(246, 135);
            this.feldAngebotsdatum.Maskiert = false;
            this.feldAngebotsdatum.MaximaleBreite = false;
            this.feldAngebotsdatum.MaxLength = 40;
            this.feldAngebotsdatum.Name = "feldAngebotsdatum";
            this.feldAngebotsdatum.Pflichtfeld = false;
            this.feldAngebotsdatum.Regel = null;
            this.feldAngebotsdatum.RegelToolTip = null;
            this.feldAngebotsdatum.Sichtbar = true;
            this.feldAngebotsdatum.Size = new System.Drawing.Size(392, 24);
            this.feldAngebotsdatum.Spaltenname = "";
            this.feldAngebotsdatum.TabIndex = 45;
            this.feldAngebotsdatum.Wert = null;
            this.feldAngebotsdatum.WertID = null;
            this.feldAngebotsdatum.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_HasChanged);
            // 
            // feldAngebot
            // 
            this.feldAngebot.Anzahl_Zeilen = 1;
            this.feldAngebot.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldAngebot.AuswahlBoxSQL = null;
            this.feldAngebot.AuswahlBoxSQLSpalteID = null;
            this.feldAngebot.AuswahlBoxSQLSpaltenVisible = null;
            this.feldAngebot.AuswahlBoxSQLSpalteVALUE = null;
            this.feldAngebot.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.KEINE;
            this.feldAngebot.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldAngebot.Berechtigt = true;
            this.feldAngebot.Bezeichnung = "Angebot vom";
            this.feldAngebot.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldAngebot.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldAngebot.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldAngebot.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldAngebot.DatenTyp = "BIT";
            this.feldAngebot.Default = null;
            this.feldAngebot.Editierbar = true;
            this.feldAngebot.FeldDefinitionID = 0;
            this.feldAngebot.Location = new System.Drawing.Point(12, 135);
            this.feldAngebot.Maskiert = false;
            this.feldAngebot.MaximaleBreite = false;
            this.feldAngebot.MaxLength = 40;
            this.feldAngebot.Name = "feldAngebot";
            this.feldAngebot.Pflichtfeld = false;
            this.feldAngebot.Regel = null;
            this.feldAngebot.RegelToolTip = null;
            this.feldAngebot.Sichtbar = true;
            this.feldAngebot.Size = new System.Drawing.Size(392, 24);
            this.feldAngebot.Spaltenname = "";
            this.feldAngebot.TabIndex = 46;
            this.feldAngebot.Wert = null;
            this.feldAngebot.WertID = null;
            this.feldAngebot.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feldAngebot_HasChanged);
            // 
            // feldBelegdatum
            // 
            this.feldBelegdatum.Anzahl_Zeilen = 1;
            this.feldBelegdatum.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldBelegdatum.AuswahlBoxSQL = null;
            this.feldBelegdatum.AuswahlBoxSQLSpalteID = null;
            this.feldBelegdatum.AuswahlBoxSQLSpaltenVisible = null;
            this.feldBelegdatum.AuswahlBoxSQLSpalteVALUE = null;
            this.feldBelegdatum.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.KEINE;
            this.feldBelegdatum.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldBelegdatum.Berechtigt = true;
            this.feldBelegdatum.Bezeichnung = "Belegdatum";
            this.feldBelegdatum.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldBelegdatum.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldBelegdatum.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldBelegdatum.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldBelegdatum.DatenTyp = "DATETIME";
            this.feldBelegdatum.Default = null;
            this.feldBelegdatum.Editierbar = true;
            this.feldBelegdatum.FeldDefinitionID = 0;
            this.feldBelegdatum.Location = new System.Drawing.Point(12, 163);
            this.feldBelegdatum.Maskiert = false;
            this.feldBelegdatum.MaximaleBreite = false;
            this.feldBelegdatum.MaxLength = 40;
            this.feldBelegdatum.Name = "feldBelegdatum";
            this.feldBelegdatum.Pflichtfeld = false;
            this.feldBelegdatum.Regel = null;
            this.feldBelegdatum.RegelToolTip = null;
            this.feldBelegdatum.Sichtbar = true;
            this.feldBelegdatum.Size = new System.Drawing.Size(392, 24);
            this.feldBelegdatum.Spaltenname = "";
            this.feldBelegdatum.TabIndex = 44;
            this.feldBelegdatum.Wert = null;
            this.feldBelegdatum.WertID = null;
            this.feldBelegdatum.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_HasChanged);
            // 
            // feldAktenzeichen
            // 
            this.feldAktenzeichen.Anzahl_Zeilen = 1;
            this.feldAktenzeichen.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldAktenzeichen.AuswahlBoxSQL = null;
            this.feldAktenzeichen.AuswahlBoxSQLSpalteID = "ID";
            this.feldAktenzeichen.AuswahlBoxSQLSpaltenVisible = new string[] {
        "Bezeichnung"};
            this.feldAktenzeichen.AuswahlBoxSQLSpalteVALUE = "Bezeichnung";
            this.feldAktenzeichen.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Dynamisch;
            this.feldAktenzeichen.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldAktenzeichen.Berechtigt = true;
            this.feldAktenzeichen.Bezeichnung = "Aktenzeichen";
            this.feldAktenzeichen.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldAktenzeichen.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldAktenzeichen.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldAktenzeichen.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldAktenzeichen.DatenTyp = "INTEGER";
            this.feldAktenzeichen.Default = null;
            this.feldAktenzeichen.Editierbar = false;
            this.feldAktenzeichen.FeldDefinitionID = 0;
            this.feldAktenzeichen.Location = new System.Drawing.Point(660, 40);
            this.feldAktenzeichen.Maskiert = false;
            this.feldAktenzeichen.MaximaleBreite = false;
            this.feldAktenzeichen.MaxLength = 450;
            this.feldAktenzeichen.Name = "feldAktenzeichen";
            this.feldAktenzeichen.Pflichtfeld = true;
            this.feldAktenzeichen.Regel = null;
            this.feldAktenzeichen.RegelToolTip = null;
            this.feldAktenzeichen.Sichtbar = true;
            this.feldAktenzeichen.Size = new System.Drawing.Size(392, 24);
            this.feldAktenzeichen.Spaltenname = "";
            this.feldAktenzeichen.TabIndex = 41;
            this.feldAktenzeichen.Wert = null;
            this.feldAktenzeichen.WertID = null;
            this.feldAktenzeichen.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_HasChanged);
            // 
            // btnKopftext
            // 
            this.btnKopftext.Image = global::DalveDor.Properties.Resources.kopftext;
            this.btnKopftext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnKopftext.Location = new System.Drawing.Point(500, 196);
            this.btnKopftext.Name = "btnKopftext";
            this.btnKopftext.Size = new System.Drawing.Size(105, 25);
            this.btnKopftext.TabIndex = 48;
            this.btnKopftext.Text = "Kopftext";
            this.btnKopftext.UseVisualStyleBackColor = true;
            this.btnKopftext.Click += new System.EventHandler(this.btnKopftext_Click);
            // 
            // btnFusstext
            // 
            this.btnFusstext.Image = global::DalveDor.Properties.Resources.fusstext;
            this.btnFusstext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFusstext.Location = new System.Drawing.Point(611, 196);
            this.btnFusstext.Name = "btnFusstext";
            this.btnFusstext.Size = new System.Drawing.Size(105, 25);
            this.btnFusstext.TabIndex = 49;
            this.btnFusstext.Text = "Fußtext";
            this.btnFusstext.UseVisualStyleBackColor = true;
            this.btnFusstext.Click += new System.EventHandler(this.btnFusstext_Click);
            // 
            // btnNotiz
            // 
            this.btnNotiz.Image = global::DalveDor.Properties.Resources.notiz;
            this.btnNotiz.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNotiz.Location = new System.Drawing.Point(722, 196);
            this.btnNotiz.Name = "btnNotiz";
            this.btnNotiz.Size = new System.Drawing.Size(105, 25);
            this.btnNotiz.TabIndex = 50;
            this.btnNotiz.Text = "Notiz";
            this.btnNotiz.UseVisualStyleBackColor = true;
            this.btnNotiz.Click += new System.EventHandler(this.btnNotiz_Click);
            // 
            // btnAddPosition
            // 
            this.btnAddPosition.Image = global::DalveDor.Properties.Resources.bestellposition_neu;
            this.btnAddPosition.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddPosition.Location = new System.Drawing.Point(118, 196);
            this.btnAddPosition.Name = "btnAddPosition";
            this.btnAddPosition.Size = new System.Drawing.Size(105, 25);
            this.btnAddPosition.TabIndex = 51;
            this.btnAddPosition.Text = "Hinzufügen";
            this.btnAddPosition.UseVisualStyleBackColor = true;
            this.btnAddPosition.Click += new System.EventHandler(this.btnAddPosition_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 199);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 13);
            this.label1.TabIndex = 52;
            this.label1.Text = "Bestellpositionen";
            // 
            // gvPositionen
            // 
            this.gvPositionen.AllowUserToAddRows = false;
            this.gvPositionen.AllowUserToDeleteRows = false;
            this.gvPositionen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvPositionen.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvPositionen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvPositionen.Location = new System.Drawing.Point(16, 225);
            this.gvPositionen.MultiSelect = false;
            this.gvPositionen.Name = "gvPositionen";
            this.gvPositionen.ReadOnly = true;
            this.gvPositionen.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvPositionen.Size = new System.Drawing.Size(1227, 116);
            this.gvPositionen.TabIndex = 53;
            this.gvPositionen.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvPositionen_CellContentDoubleClick);
            this.gvPositionen.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.gvPositionen_RowsAdded);
            this.gvPositionen.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.gvPositionen_RowsRemoved);
            this.gvPositionen.SelectionChanged += new System.EventHandler(this.gvPositionen_SelectionChanged);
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
            this.feldCOAuftrag.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Dynamisch;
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
            this.feldCOAuftrag.Location = new System.Drawing.Point(12, 108);
            this.feldCOAuftrag.Maskiert = false;
            this.feldCOAuftrag.MaximaleBreite = false;
            this.feldCOAuftrag.MaxLength = 450;
            this.feldCOAuftrag.Name = "feldCOAuftrag";
            this.feldCOAuftrag.Pflichtfeld = false;
            this.feldCOAuftrag.Regel = null;
            this.feldCOAuftrag.RegelToolTip = null;
            this.feldCOAuftrag.Sichtbar = true;
            this.feldCOAuftrag.Size = new System.Drawing.Size(392, 24);
            this.feldCOAuftrag.Spaltenname = "";
            this.feldCOAuftrag.TabIndex = 54;
            this.feldCOAuftrag.Wert = null;
            this.feldCOAuftrag.WertID = null;
            this.feldCOAuftrag.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_HasChanged);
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
            this.feldPSPElement.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Dynamisch;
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
            this.feldPSPElement.Location = new System.Drawing.Point(660, 108);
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
            this.feldPSPElement.TabIndex = 55;
            this.feldPSPElement.Wert = null;
            this.feldPSPElement.WertID = null;
            this.feldPSPElement.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_HasChanged);
            // 
            // ctxClose
            // 
            this.ctxClose.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.schließenToolStripMenuItem});
            this.ctxClose.Name = "ctxClose";
            this.ctxClose.Size = new System.Drawing.Size(126, 26);
            // 
            // schließenToolStripMenuItem
            // 
            this.schließenToolStripMenuItem.Name = "schließenToolStripMenuItem";
            this.schließenToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.schließenToolStripMenuItem.Text = "Schließen";
            this.schließenToolStripMenuItem.Click += new System.EventHandler(this.schließenToolStripMenuItem_Click);
            // 
            // lblSummeText
            // 
            this.lblSummeText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSummeText.AutoSize = true;
            this.lblSummeText.Location = new System.Drawing.Point(1028, 344);
            this.lblSummeText.Name = "lblSummeText";
            this.lblSummeText.Size = new System.Drawing.Size(45, 13);
            this.lblSummeText.TabIndex = 57;
            this.lblSummeText.Text = "Summe:";
            // 
            // lblSumme
            // 
            this.lblSumme.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSumme.Location = new System.Drawing.Point(1135, 344);
            this.lblSumme.Name = "lblSumme";
            this.lblSumme.Size = new System.Drawing.Size(108, 16);
            this.lblSumme.TabIndex = 58;
            this.lblSumme.Text = "0,00 €";
            this.lblSumme.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMwStRedText
            // 
            this.lblMwStRedText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMwStRedText.AutoSize = true;
            this.lblMwStRedText.Location = new System.Drawing.Point(1028, 393);
            this.lblMwStRedText.Name = "lblMwStRedText";
            this.lblMwStRedText.Size = new System.Drawing.Size(37, 13);
            this.lblMwStRedText.TabIndex = 59;
            this.lblMwStRedText.Text = "MwSt:";
            // 
            // lblMwStRed
            // 
            this.lblMwStRed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMwStRed.Location = new System.Drawing.Point(1135, 393);
            this.lblMwStRed.Name = "lblMwStRed";
            this.lblMwStRed.Size = new System.Drawing.Size(108, 16);
            this.lblMwStRed.TabIndex = 60;
            this.lblMwStRed.Text = "0,00 €";
            this.lblMwStRed.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblGesamtText
            // 
            this.lblGesamtText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGesamtText.AutoSize = true;
            this.lblGesamtText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGesamtText.Location = new System.Drawing.Point(1028, 376);
            this.lblGesamtText.Name = "lblGesamtText";
            this.lblGesamtText.Size = new System.Drawing.Size(53, 13);
            this.lblGesamtText.TabIndex = 61;
            this.lblGesamtText.Text = "Gesamt:";
            // 
            // lblGesamtMitRabatt
            // 
            this.lblGesamtMitRabatt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGesamtMitRabatt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGesamtMitRabatt.Location = new System.Drawing.Point(1135, 376);
            this.lblGesamtMitRabatt.Name = "lblGesamtMitRabatt";
            this.lblGesamtMitRabatt.Size = new System.Drawing.Size(108, 19);
            this.lblGesamtMitRabatt.TabIndex = 62;
            this.lblGesamtMitRabatt.Text = "0,00 €";
            this.lblGesamtMitRabatt.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMwStNorText
            // 
            this.lblMwStNorText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMwStNorText.AutoSize = true;
            this.lblMwStNorText.Location = new System.Drawing.Point(1028, 409);
            this.lblMwStNorText.Name = "lblMwStNorText";
            this.lblMwStNorText.Size = new System.Drawing.Size(37, 13);
            this.lblMwStNorText.TabIndex = 63;
            this.lblMwStNorText.Text = "MwSt:";
            // 
            // lblMwStNormal
            // 
            this.lblMwStNormal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMwStNormal.Location = new System.Drawing.Point(1135, 409);
            this.lblMwStNormal.Name = "lblMwStNormal";
            this.lblMwStNormal.Size = new System.Drawing.Size(108, 18);
            this.lblMwStNormal.TabIndex = 64;
            this.lblMwStNormal.Text = "0,00 €";
            this.lblMwStNormal.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnEditPosition
            // 
            this.btnEditPosition.Image = global::DalveDor.Properties.Resources.bestellposition_edit;
            this.btnEditPosition.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEditPosition.Location = new System.Drawing.Point(229, 196);
            this.btnEditPosition.Name = "btnEditPosition";
            this.btnEditPosition.Size = new System.Drawing.Size(105, 25);
            this.btnEditPosition.TabIndex = 65;
            this.btnEditPosition.Text = "Bearbeiten";
            this.btnEditPosition.UseVisualStyleBackColor = true;
            this.btnEditPosition.Click += new System.EventHandler(this.btnEditPosition_Click);
            // 
            // btnDeletePosition
            // 
            this.btnDeletePosition.Image = global::DalveDor.Properties.Resources.bestellposition_delete;
            this.btnDeletePosition.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeletePosition.Location = new System.Drawing.Point(340, 196);
            this.btnDeletePosition.Name = "btnDeletePosition";
            this.btnDeletePosition.Size = new System.Drawing.Size(105, 25);
            this.btnDeletePosition.TabIndex = 66;
            this.btnDeletePosition.Text = "Löschen";
            this.btnDeletePosition.UseVisualStyleBackColor = true;
            this.btnDeletePosition.Click += new System.EventHandler(this.btnDeletePosition_Click);
            // 
            // btnRabatt
            // 
            this.btnRabatt.Image = global::DalveDor.Properties.Resources.rabatt;
            this.btnRabatt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRabatt.Location = new System.Drawing.Point(874, 196);
            this.btnRabatt.Name = "btnRabatt";
            this.btnRabatt.Size = new System.Drawing.Size(105, 25);
            this.btnRabatt.TabIndex = 67;
            this.btnRabatt.Text = "Rabatt";
            this.btnRabatt.UseVisualStyleBackColor = true;
            this.btnRabatt.Click += new System.EventHandler(this.btnRabatt_Click);
            // 
            // lblRabattText
            // 
            this.lblRabattText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRabattText.AutoSize = true;
            this.lblRabattText.Location = new System.Drawing.Point(1028, 360);
            this.lblRabattText.Name = "lblRabattText";
            this.lblRabattText.Size = new System.Drawing.Size(80, 13);
            this.lblRabattText.TabIndex = 68;
            this.lblRabattText.Text = "Rabatt (0,00 %)";
            // 
            // lblRabatt
            // 
            this.lblRabatt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRabatt.Location = new System.Drawing.Point(1135, 360);
            this.lblRabatt.Name = "lblRabatt";
            this.lblRabatt.Size = new System.Drawing.Size(108, 13);
            this.lblRabatt.TabIndex = 69;
            this.lblRabatt.Text = "0,00 €";
            this.lblRabatt.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblGesamtMitMwSt
            // 
            this.lblGesamtMitMwSt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGesamtMitMwSt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGesamtMitMwSt.Location = new System.Drawing.Point(1135, 427);
            this.lblGesamtMitMwSt.Name = "lblGesamtMitMwSt";
            this.lblGesamtMitMwSt.Size = new System.Drawing.Size(108, 23);
            this.lblGesamtMitMwSt.TabIndex = 71;
            this.lblGesamtMitMwSt.Text = "0,00 €";
            this.lblGesamtMitMwSt.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(1028, 427);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(130, 13);
            this.label3.TabIndex = 70;
            this.label3.Text = "Gesamt inkl. Rabatt:";
            // 
            // btnStatus
            // 
            this.btnStatus.Image = global::DalveDor.Properties.Resources.status;
            this.btnStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnStatus.Location = new System.Drawing.Point(985, 196);
            this.btnStatus.Name = "btnStatus";
            this.btnStatus.Size = new System.Drawing.Size(105, 25);
            this.btnStatus.TabIndex = 72;
            this.btnStatus.Text = "Status";
            this.btnStatus.UseVisualStyleBackColor = true;
            this.btnStatus.Click += new System.EventHandler(this.btnStatus_Click);
            // 
            // btnVorschau
            // 
            this.btnVorschau.Image = global::DalveDor.Properties.Resources.vorschau;
            this.btnVorschau.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnVorschau.Location = new System.Drawing.Point(1096, 196);
            this.btnVorschau.Name = "btnVorschau";
            this.btnVorschau.Size = new System.Drawing.Size(105, 25);
            this.btnVorschau.TabIndex = 73;
            this.btnVorschau.Text = "Vorschau";
            this.btnVorschau.UseVisualStyleBackColor = true;
            this.btnVorschau.Click += new System.EventHandler(this.btnVorschau_Click);
            // 
            // feldSachkonto
            // 
            this.feldSachkonto.Anzahl_Zeilen = 1;
            this.feldSachkonto.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldSachkonto.AuswahlBoxSQL = null;
            this.feldSachkonto.AuswahlBoxSQLSpalteID = "ID";
            this.feldSachkonto.AuswahlBoxSQLSpaltenVisible = new string[] {
        "Sachkonto",
        "Beschreibung"};
            this.feldSachkonto.AuswahlBoxSQLSpalteVALUE = "Sachkonto";
            this.feldSachkonto.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Dynamisch;
            this.feldSachkonto.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldSachkonto.Berechtigt = true;
            this.feldSachkonto.Bezeichnung = "Sachkonto";
            this.feldSachkonto.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldSachkonto.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldSachkonto.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldSachkonto.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldSachkonto.DatenTyp = "INTEGER";
            this.feldSachkonto.Default = null;
            this.feldSachkonto.Editierbar = false;
            this.feldSachkonto.FeldDefinitionID = 0;
            this.feldSachkonto.Location = new System.Drawing.Point(660, 163);
            this.feldSachkonto.Maskiert = false;
            this.feldSachkonto.MaximaleBreite = false;
            this.feldSachkonto.MaxLength = 450;
            this.feldSachkonto.Name = "feldSachkonto";
            this.feldSachkonto.Pflichtfeld = false;
            this.feldSachkonto.Regel = null;
            this.feldSachkonto.RegelToolTip = null;
            this.feldSachkonto.Sichtbar = true;
            this.feldSachkonto.Size = new System.Drawing.Size(392, 24);
            this.feldSachkonto.Spaltenname = "";
            this.feldSachkonto.TabIndex = 74;
            this.feldSachkonto.Wert = null;
            this.feldSachkonto.WertID = null;
            this.feldSachkonto.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_HasChanged);
            // 
            // BestellungNeuBearbeiten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1264, 443);
            this.Controls.Add(this.feldSachkonto);
            this.Controls.Add(this.btnVorschau);
            this.Controls.Add(this.btnStatus);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblGesamtMitMwSt);
            this.Controls.Add(this.btnRabatt);
            this.Controls.Add(this.lblRabattText);
            this.Controls.Add(this.lblRabatt);
            this.Controls.Add(this.lblGesamtMitRabatt);
            this.Controls.Add(this.lblMwStNormal);
            this.Controls.Add(this.btnDeletePosition);
            this.Controls.Add(this.lblMwStRed);
            this.Controls.Add(this.btnEditPosition);
            this.Controls.Add(this.feldPSPElement);
            this.Controls.Add(this.lblMwStNorText);
            this.Controls.Add(this.lblGesamtText);
            this.Controls.Add(this.lblMwStRedText);
            this.Controls.Add(this.lblSummeText);
            this.Controls.Add(this.lblSumme);
            this.Controls.Add(this.feldCOAuftrag);
            this.Controls.Add(this.gvPositionen);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnAddPosition);
            this.Controls.Add(this.btnFusstext);
            this.Controls.Add(this.btnNotiz);
            this.Controls.Add(this.feldAngebotNummer);
            this.Controls.Add(this.feldAngebotsdatum);
            this.Controls.Add(this.feldAngebot);
            this.Controls.Add(this.btnKopftext);
            this.Controls.Add(this.feldBelegdatum);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.feldAktenzeichen);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BestellungNeuBearbeiten";
            this.TabPageContextMenuStrip = this.ctxClose;
            this.Text = "BestellungNeuBearbeiten";
            this.Load += new System.EventHandler(this.BestellungNeuBearbeiten_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvPositionen)).EndInit();
            this.ctxClose.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Panel panel1;
        private ZenraVo.CTR.HuDatenfeldDyn feldZahlungsbedingungen;
        private ZenraVo.CTR.HuDatenfeldDyn feldBelegdatum;
        private ZenraVo.CTR.HuDatenfeldDyn feldAngebotsdatum;
        private ZenraVo.CTR.HuDatenfeldDyn feldAngebot;
        private ZenraVo.CTR.HuDatenfeldDyn feldAngebotNummer;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.Button btnKopftext;
        private System.Windows.Forms.Button btnFusstext;
        private System.Windows.Forms.Button btnNotiz;
        private System.Windows.Forms.Button btnAddPosition;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView gvPositionen;
        private ZenraVo.CTR.HuDatenfeldDyn feldCOAuftrag;
        private ZenraVo.CTR.HuDatenfeldDyn feldPSPElement;
        private System.Windows.Forms.ContextMenuStrip ctxClose;
        private System.Windows.Forms.ToolStripMenuItem schließenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HistorieToolStripMenuItem;
        private System.Windows.Forms.Label lblSummeText;
        private System.Windows.Forms.Label lblSumme;
        private System.Windows.Forms.Label lblMwStRedText;
        private System.Windows.Forms.Label lblMwStRed;
        private System.Windows.Forms.Label lblGesamtText;
        private System.Windows.Forms.Label lblGesamtMitRabatt;
        private System.Windows.Forms.Label lblMwStNorText;
        private System.Windows.Forms.Label lblMwStNormal;
        private System.Windows.Forms.ToolStripButton tsbClose;
        private System.Windows.Forms.Button btnEditPosition;
        private System.Windows.Forms.Button btnDeletePosition;
        private System.Windows.Forms.Button btnRabatt;
        private System.Windows.Forms.Label lblRabattText;
        private System.Windows.Forms.Label lblRabatt;
        private System.Windows.Forms.Label lblGesamtMitMwSt;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnStatus;
        private System.Windows.Forms.Button btnVorschau;
        private ZenraVo.CTR.HuDatenfeldDyn feldSachkonto;

    }
}
