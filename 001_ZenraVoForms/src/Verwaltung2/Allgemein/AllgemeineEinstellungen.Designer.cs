namespace ZenraVo.Forms.Verwaltung2.Allgemein
{
    partial class AllgemeineEinstellungen
    {
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnSave;
        private ZenraVo.CTR.HuDatenfeldDyn hdfCreateStandortToUpper;
        private ZenraVo.CTR.HuDatenfeldDyn hdfBarcodeLogin;
        private ZenraVo.CTR.HuDatenfeldDyn hdfReportServer;
        private ZenraVo.CTR.HuDatenfeldDyn hdfAutoTimeOut;
        private ZenraVo.CTR.HuDatenfeldDyn hdfInventarStandortTypen;
        private System.Windows.Forms.GroupBox gbZenravo;
        private System.Windows.Forms.FlowLayoutPanel flwPanel;
        private System.Windows.Forms.GroupBox gbKleiderkammer;
        private ZenraVo.CTR.HuDatenfeldDyn hdfKK_StandortID;
        private ZenraVo.CTR.HuDatenfeldDyn hdfKK_PrintPreview;
        private ZenraVo.CTR.HuDatenfeldDyn hdfKK_PrintBarcodes;
        private ZenraVo.CTR.HuDatenfeldDyn hdfKK_MengeAusgabe;
        private ZenraVo.CTR.HuDatenfeldDyn hdfKK_PrintBarcodesRuecknahme;
        private ZenraVo.CTR.HuDatenfeldDyn hdfKK_MengeRuecknahme;
        private ZenraVo.CTR.HuDatenfeldDyn hdfKK_Kostenstellenwechsel_erzwingen;
        private ZenraVo.CTR.HuDatenfeldDyn hdfKK_Kostenstellenwechsel_Grund_erzwingen;
        private ZenraVo.CTR.HuDatenfeldDyn hdfKK_Kostenstellenpraefix_Ausgabe;
        private ZenraVo.CTR.HuDatenfeldDyn hdfKK_Kostenstellenpraefix_Ruecknahme;
        private System.Windows.Forms.GroupBox gbBuchungen;
        private ZenraVo.CTR.HuDatenfeldDyn hdfBU_PrintPreview;
        private ZenraVo.CTR.HuDatenfeldDyn hdfBU_FirmenNummer_Laenge;
        private ZenraVo.CTR.HuDatenfeldDyn hdfBU_BuchungsartID;
        private ZenraVo.CTR.HuDatenfeldDyn hdfBU_Preisausgabe;
        private System.Windows.Forms.Button btnSelectKK_StandortID;
        private ZenraVo.CTR.HuDatenfeldDyn hdfKK_PrintBericht;
        private System.Windows.Forms.GroupBox gbWache;
        private ZenraVo.CTR.HuDatenfeldDyn hdfWA_FeldDefinitionIDWachabteilung;
        private ZenraVo.CTR.HuDatenfeldDyn hdfWA_UseZenravoPersonal;
        private System.Windows.Forms.GroupBox gbBarcodeClient;
        private ZenraVo.CTR.HuDatenfeldDyn hdfBC_EnableOpenInventar;
        private ZenraVo.CTR.HuDatenfeldDyn hdfKK_MengeBericht;
        private ZenraVo.CTR.HuDatenfeldDyn hdfWA_FeldHeader4;
        private ZenraVo.CTR.HuDatenfeldDyn hdfWA_FeldHeader3;
        private ZenraVo.CTR.HuDatenfeldDyn hdfWA_FeldHeader2;
        private ZenraVo.CTR.HuDatenfeldDyn hdfWA_FeldHeader1;
        private System.Windows.Forms.GroupBox gbBarcodeDruckerei;
        private System.Windows.Forms.LinkLabel lnkDruckerBarcodeDruckerei;
        private System.Windows.Forms.PictureBox pbDeleteDruckerBarcodeDruckerei;
        private System.Windows.Forms.Label label4;
        private ZenraVo.CTR.HuDatenfeldDyn hdfMengeneinheitID;
        private ZenraVo.CTR.HuDatenfeldDyn hdfShowPersonalnummerinFilter;
        private ZenraVo.CTR.HuDatenfeldDyn hdfBC_StandortID;
        private System.Windows.Forms.Button btnSelectBC_StandortID;
        private ZenraVo.CTR.HuDatenfeldDyn hdfAutomatischeInventarnummernvergabe;
        private ZenraVo.CTR.HuDatenfeldDyn hdfStartInventarnummer;
        private ZenraVo.CTR.HuDatenfeldDyn hdfLetzteInventarnummer;
        private System.Windows.Forms.LinkLabel lnkAnwendungsfarbe;
        private System.Windows.Forms.PictureBox pbClearAnwendungsfarbe;
        private System.Windows.Forms.Label label1;
        private ZenraVo.CTR.HuDatenfeldDyn hdfWA_FeldHeader7;
        private ZenraVo.CTR.HuDatenfeldDyn hdfWA_FeldHeader6;
        private ZenraVo.CTR.HuDatenfeldDyn hdfWA_FeldHeader5;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AllgemeineEinstellungen));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnSave = new System.Windows.Forms.ToolStripButton();
            this.gbZenravo = new System.Windows.Forms.GroupBox();
            this.lnkAnwendungsfarbe = new System.Windows.Forms.LinkLabel();
            this.pbClearAnwendungsfarbe = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.hdfLetzteInventarnummer = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfStartInventarnummer = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfAutomatischeInventarnummernvergabe = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfShowPersonalnummerinFilter = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfMengeneinheitID = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfCreateStandortToUpper = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfInventarStandortTypen = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfBarcodeLogin = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfAutoTimeOut = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfReportServer = new ZenraVo.CTR.HuDatenfeldDyn();
            this.flwPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.gbKleiderkammer = new System.Windows.Forms.GroupBox();
            this.hdfKK_MengeBericht = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfKK_PrintBericht = new ZenraVo.CTR.HuDatenfeldDyn();
            this.btnSelectKK_StandortID = new System.Windows.Forms.Button();
            this.hdfKK_Kostenstellenpraefix_Ruecknahme = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfKK_Kostenstellenwechsel_Grund_erzwingen = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfKK_Kostenstellenpraefix_Ausgabe = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfKK_Kostenstellenwechsel_erzwingen = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfKK_MengeRuecknahme = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfKK_PrintBarcodesRuecknahme = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfKK_MengeAusgabe = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfKK_PrintBarcodes = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfKK_PrintPreview = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfKK_StandortID = new ZenraVo.CTR.HuDatenfeldDyn();
            this.gbBuchungen = new System.Windows.Forms.GroupBox();
            this.hdfBU_Preisausgabe = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfBU_BuchungsartID = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfBU_FirmenNummer_Laenge = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfBU_PrintPreview = new ZenraVo.CTR.HuDatenfeldDyn();
            this.gbBarcodeClient = new System.Windows.Forms.GroupBox();
            this.btnSelectBC_StandortID = new System.Windows.Forms.Button();
            this.hdfBC_StandortID = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfBC_EnableOpenInventar = new ZenraVo.CTR.HuDatenfeldDyn();
            this.gbWache = new System.Windows.Forms.GroupBox();
            this.hdfWA_FeldHeader7 = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfWA_FeldHeader6 = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfWA_FeldHeader5 = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfWA_FeldHeader4 = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfWA_FeldHeader3 = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfWA_FeldHeader2 = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfWA_FeldHeader1 = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfWA_FeldDefinitionIDWachabteilung = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hdfWA_UseZenravoPersonal = new ZenraVo.CTR.HuDatenfeldDyn();
            this.gbBarcodeDruckerei = new System.Windows.Forms.GroupBox();
            this.lnkDruckerBarcodeDruckerei = new System.Windows.Forms.LinkLabel();
            this.pbDeleteDruckerBarcodeDruckerei = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            this.gbZenravo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClearAnwendungsfarbe)).BeginInit();
            this.flwPanel.SuspendLayout();
            this.gbKleiderkammer.SuspendLayout();
            this.gbBuchungen.SuspendLayout();
            this.gbBarcodeClient.SuspendLayout();
            this.gbWache.SuspendLayout();
            this.gbBarcodeDruckerei.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbDeleteDruckerBarcodeDruckerei)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSave});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(837, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbtnSave
            // 
            this.tsbtnSave.Enabled = false;
            this.tsbtnSave.Image = global::ZenraVo.Properties.Resources.GlobalSave;
            this.tsbtnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSave.Name = "tsbtnSave";
            this.tsbtnSave.Size = new System.Drawing.Size(79, 22);
            this.tsbtnSave.Text = "Speichern";
            this.tsbtnSave.Click += new System.EventHandler(this.tsbtnSave_Click);
            // 
            // gbZenravo
            // 
            this.gbZenravo.Controls.Add(this.lnkAnwendungsfarbe);
            this.gbZenravo.Controls.Add(this.pbClearAnwendungsfarbe);
            this.gbZenravo.Controls.Add(this.label1);
            this.gbZenravo.Controls.Add(this.hdfLetzteInventarnummer);
            this.gbZenravo.Controls.Add(this.hdfStartInventarnummer);
            this.gbZenravo.Controls.Add(this.hdfAutomatischeInventarnummernvergabe);
            this.gbZenravo.Controls.Add(this.hdfShowPersonalnummerinFilter);
            this.gbZenravo.Controls.Add(this.hdfMengeneinheitID);
            this.gbZenravo.Controls.Add(this.hdfCreateStandortToUpper);
            this.gbZenravo.Controls.Add(this.hdfInventarStandortTypen);
            this.gbZenravo.Controls.Add(this.hdfBarcodeLogin);
            this.gbZenravo.Controls.Add(this.hdfAutoTimeOut);
            this.gbZenravo.Controls.Add(this.hdfReportServer);
            this.gbZenravo.Location = new System.Drawing.Point(3, 3);
            this.gbZenravo.Name = "gbZenravo";
            this.gbZenravo.Size = new System.Drawing.Size(811, 312);
            this.gbZenravo.TabIndex = 6;
            this.gbZenravo.TabStop = false;
            this.gbZenravo.Text = "Allgemein";
            // 
            // lnkAnwendungsfarbe
            // 
            this.lnkAnwendungsfarbe.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lnkAnwendungsfarbe.LinkColor = System.Drawing.Color.Blue;
            this.lnkAnwendungsfarbe.Location = new System.Drawing.Point(610, 22);
            this.lnkAnwendungsfarbe.Name = "lnkAnwendungsfarbe";
            this.lnkAnwendungsfarbe.Size = new System.Drawing.Size(185, 17);
            this.lnkAnwendungsfarbe.TabIndex = 35;
            this.lnkAnwendungsfarbe.TabStop = true;
            this.lnkAnwendungsfarbe.Text = "bitte wählen";
            this.lnkAnwendungsfarbe.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkAnwendungsfarbe_LinkClicked);
            // 
            // pbClearAnwendungsfarbe
            // 
            this.pbClearAnwendungsfarbe.Image = global::ZenraVo.Properties.Resources.GlobalDelete;
            this.pbClearAnwendungsfarbe.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbClearAnwendungsfarbe.Location = new System.Drawing.Point(584, 22);
            this.pbClearAnwendungsfarbe.Name = "pbClearAnwendungsfarbe";
            this.pbClearAnwendungsfarbe.Size = new System.Drawing.Size(20, 14);
            this.pbClearAnwendungsfarbe.TabIndex = 36;
            this.pbClearAnwendungsfarbe.TabStop = false;
            this.pbClearAnwendungsfarbe.Click += new System.EventHandler(this.pbClearAnwendungsfarbe_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(414, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(124, 21);
            this.label1.TabIndex = 33;
            this.label1.Text = "Anwendungsfarbe";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hdfLetzteInventarnummer
            // 
            this.hdfLetzteInventarnummer.Anzahl_Zeilen = 1;
            this.hdfLetzteInventarnummer.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfLetzteInventarnummer.AuswahlBoxSQL = null;
            this.hdfLetzteInventarnummer.AuswahlBoxSQLSpalteID = null;
            this.hdfLetzteInventarnummer.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfLetzteInventarnummer.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfLetzteInventarnummer.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.hdfLetzteInventarnummer.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfLetzteInventarnummer.Berechtigt = false;
            this.hdfLetzteInventarnummer.Bezeichnung = "Letzte Inventarnummer";
            this.hdfLetzteInventarnummer.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfLetzteInventarnummer.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfLetzteInventarnummer.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfLetzteInventarnummer.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfLetzteInventarnummer.DatenTyp = "VARCHAR";
            this.hdfLetzteInventarnummer.Default = null;
            this.hdfLetzteInventarnummer.Editierbar = false;
            this.hdfLetzteInventarnummer.FeldDefinitionID = 0;
            this.hdfLetzteInventarnummer.Location = new System.Drawing.Point(417, 256);
            this.hdfLetzteInventarnummer.Maskiert = false;
            this.hdfLetzteInventarnummer.MaximaleBreite = false;
            this.hdfLetzteInventarnummer.MaxLength = 450;
            this.hdfLetzteInventarnummer.Name = "hdfLetzteInventarnummer";
            this.hdfLetzteInventarnummer.Pflichtfeld = false;
            this.hdfLetzteInventarnummer.Regel = null;
            this.hdfLetzteInventarnummer.RegelToolTip = null;
            this.hdfLetzteInventarnummer.Sichtbar = true;
            this.hdfLetzteInventarnummer.Size = new System.Drawing.Size(392, 24);
            this.hdfLetzteInventarnummer.Spaltenname = "";
            this.hdfLetzteInventarnummer.TabIndex = 11;
            this.hdfLetzteInventarnummer.Tag = "LetzteInventarnummer";
            this.hdfLetzteInventarnummer.Wert = null;
            this.hdfLetzteInventarnummer.WertID = null;
            // 
            // hdfStartInventarnummer
            // 
            this.hdfStartInventarnummer.Anzahl_Zeilen = 1;
            this.hdfStartInventarnummer.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfStartInventarnummer.AuswahlBoxSQL = null;
            this.hdfStartInventarnummer.AuswahlBoxSQLSpalteID = null;
            this.hdfStartInventarnummer.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfStartInventarnummer.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfStartInventarnummer.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.hdfStartInventarnummer.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfStartInventarnummer.Berechtigt = true;
            this.hdfStartInventarnummer.Bezeichnung = "Start Inventarnummer";
            this.hdfStartInventarnummer.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfStartInventarnummer.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfStartInventarnummer.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfStartInventarnummer.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfStartInventarnummer.DatenTyp = "VARCHAR";
            this.hdfStartInventarnummer.Default = null;
            this.hdfStartInventarnummer.Editierbar = true;
            this.hdfStartInventarnummer.FeldDefinitionID = 0;
            this.hdfStartInventarnummer.Location = new System.Drawing.Point(417, 226);
            this.hdfStartInventarnummer.Maskiert = false;
            this.hdfStartInventarnummer.MaximaleBreite = false;
            this.hdfStartInventarnummer.MaxLength = 450;
            this.hdfStartInventarnummer.Name = "hdfStartInventarnummer";
            this.hdfStartInventarnummer.Pflichtfeld = false;
            this.hdfStartInventarnummer.Regel = null;
            this.hdfStartInventarnummer.RegelToolTip = null;
            this.hdfStartInventarnummer.Sichtbar = true;
            this.hdfStartInventarnummer.Size = new System.Drawing.Size(392, 24);
            this.hdfStartInventarnummer.Spaltenname = "";
            this.hdfStartInventarnummer.TabIndex = 10;
            this.hdfStartInventarnummer.Tag = "StartInventarnummer";
            this.hdfStartInventarnummer.Wert = null;
            this.hdfStartInventarnummer.WertID = null;
            this.hdfStartInventarnummer.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            // 
            // hdfAutomatischeInventarnummernvergabe
            // 
            this.hdfAutomatischeInventarnummernvergabe.Anzahl_Zeilen = 1;
            this.hdfAutomatischeInventarnummernvergabe.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfAutomatischeInventarnummernvergabe.AuswahlBoxSQL = null;
            this.hdfAutomatischeInventarnummernvergabe.AuswahlBoxSQLSpalteID = null;
            this.hdfAutomatischeInventarnummernvergabe.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfAutomatischeInventarnummernvergabe.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfAutomatischeInventarnummernvergabe.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.hdfAutomatischeInventarnummernvergabe.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfAutomatischeInventarnummernvergabe.Berechtigt = true;
            this.hdfAutomatischeInventarnummernvergabe.Bezeichnung = "automatische Inventarnummern";
            this.hdfAutomatischeInventarnummernvergabe.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfAutomatischeInventarnummernvergabe.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfAutomatischeInventarnummernvergabe.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfAutomatischeInventarnummernvergabe.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfAutomatischeInventarnummernvergabe.DatenTyp = "BIT";
            this.hdfAutomatischeInventarnummernvergabe.Default = null;
            this.hdfAutomatischeInventarnummernvergabe.Editierbar = true;
            this.hdfAutomatischeInventarnummernvergabe.FeldDefinitionID = 0;
            this.hdfAutomatischeInventarnummernvergabe.Location = new System.Drawing.Point(19, 226);
            this.hdfAutomatischeInventarnummernvergabe.Maskiert = false;
            this.hdfAutomatischeInventarnummernvergabe.MaximaleBreite = false;
            this.hdfAutomatischeInventarnummernvergabe.MaxLength = 450;
            this.hdfAutomatischeInventarnummernvergabe.Name = "hdfAutomatischeInventarnummernvergabe";
            this.hdfAutomatischeInventarnummernvergabe.Pflichtfeld = false;
            this.hdfAutomatischeInventarnummernvergabe.Regel = null;
            this.hdfAutomatischeInventarnummernvergabe.RegelToolTip = null;
            this.hdfAutomatischeInventarnummernvergabe.Sichtbar = true;
            this.hdfAutomatischeInventarnummernvergabe.Size = new System.Drawing.Size(392, 24);
            this.hdfAutomatischeInventarnummernvergabe.Spaltenname = "";
            this.hdfAutomatischeInventarnummernvergabe.TabIndex = 9;
            this.hdfAutomatischeInventarnummernvergabe.Tag = "AutomatischeInventarnummernvergabe";
            this.hdfAutomatischeInventarnummernvergabe.Wert = null;
            this.hdfAutomatischeInventarnummernvergabe.WertID = null;
            this.hdfAutomatischeInventarnummernvergabe.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            this.hdfAutomatischeInventarnummernvergabe.Load += new System.EventHandler(this.hdfAutomatischeInventarnummernvergabe_Load);
            // 
            // hdfShowPersonalnummerinFilter
            // 
            this.hdfShowPersonalnummerinFilter.Anzahl_Zeilen = 1;
            this.hdfShowPersonalnummerinFilter.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfShowPersonalnummerinFilter.AuswahlBoxSQL = null;
            this.hdfShowPersonalnummerinFilter.AuswahlBoxSQLSpalteID = null;
            this.hdfShowPersonalnummerinFilter.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfShowPersonalnummerinFilter.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfShowPersonalnummerinFilter.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.hdfShowPersonalnummerinFilter.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfShowPersonalnummerinFilter.Berechtigt = true;
            this.hdfShowPersonalnummerinFilter.Bezeichnung = "Personalnummern anzeigen";
            this.hdfShowPersonalnummerinFilter.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfShowPersonalnummerinFilter.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfShowPersonalnummerinFilter.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfShowPersonalnummerinFilter.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfShowPersonalnummerinFilter.DatenTyp = "BIT";
            this.hdfShowPersonalnummerinFilter.Default = null;
            this.hdfShowPersonalnummerinFilter.Editierbar = true;
            this.hdfShowPersonalnummerinFilter.FeldDefinitionID = 0;
            this.hdfShowPersonalnummerinFilter.Location = new System.Drawing.Point(19, 199);
            this.hdfShowPersonalnummerinFilter.Maskiert = false;
            this.hdfShowPersonalnummerinFilter.MaximaleBreite = false;
            this.hdfShowPersonalnummerinFilter.MaxLength = 450;
            this.hdfShowPersonalnummerinFilter.Name = "hdfShowPersonalnummerinFilter";
            this.hdfShowPersonalnummerinFilter.Pflichtfeld = false;
            this.hdfShowPersonalnummerinFilter.Regel = null;
            this.hdfShowPersonalnummerinFilter.RegelToolTip = null;
            this.hdfShowPersonalnummerinFilter.Sichtbar = true;
            this.hdfShowPersonalnummerinFilter.Size = new System.Drawing.Size(392, 24);
            this.hdfShowPersonalnummerinFilter.Spaltenname = "";
            this.hdfShowPersonalnummerinFilter.TabIndex = 8;
            this.hdfShowPersonalnummerinFilter.Tag = "ShowPersonalnummerinFilter";
            this.hdfShowPersonalnummerinFilter.Wert = null;
            this.hdfShowPersonalnummerinFilter.WertID = null;
            this.hdfShowPersonalnummerinFilter.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            // 
            // hdfMengeneinheitID
            // 
            this.hdfMengeneinheitID.Anzahl_Zeilen = 1;
            this.hdfMengeneinheitID.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfMengeneinheitID.AuswahlBoxSQL = "Select ID,Bezeichnung from TBL_INVENTAR_MENGENEINHEITEN";
            this.hdfMengeneinheitID.AuswahlBoxSQLSpalteID = "ID";
            this.hdfMengeneinheitID.AuswahlBoxSQLSpaltenVisible = new string[] {
        "Bezeichnung"};
            this.hdfMengeneinheitID.AuswahlBoxSQLSpalteVALUE = "Bezeichnung";
            this.hdfMengeneinheitID.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Liste;
            this.hdfMengeneinheitID.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfMengeneinheitID.Berechtigt = true;
            this.hdfMengeneinheitID.Bezeichnung = "Standard Mengeneinheit";
            this.hdfMengeneinheitID.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfMengeneinheitID.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfMengeneinheitID.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfMengeneinheitID.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfMengeneinheitID.DatenTyp = "INTEGER";
            this.hdfMengeneinheitID.Default = null;
            this.hdfMengeneinheitID.Editierbar = false;
            this.hdfMengeneinheitID.FeldDefinitionID = 0;
            this.hdfMengeneinheitID.Location = new System.Drawing.Point(19, 169);
            this.hdfMengeneinheitID.Maskiert = false;
            this.hdfMengeneinheitID.MaximaleBreite = false;
            this.hdfMengeneinheitID.MaxLength = 450;
            this.hdfMengeneinheitID.Name = "hdfMengeneinheitID";
            this.hdfMengeneinheitID.Pflichtfeld = false;
            this.hdfMengeneinheitID.Regel = null;
            this.hdfMengeneinheitID.RegelToolTip = null;
            this.hdfMengeneinheitID.Sichtbar = true;
            this.hdfMengeneinheitID.Size = new System.Drawing.Size(392, 24);
            this.hdfMengeneinheitID.Spaltenname = "";
            this.hdfMengeneinheitID.TabIndex = 7;
            this.hdfMengeneinheitID.Tag = "MengeneinheitID";
            this.hdfMengeneinheitID.Wert = null;
            this.hdfMengeneinheitID.WertID = null;
            this.hdfMengeneinheitID.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            // 
            // hdfCreateStandortToUpper
            // 
            this.hdfCreateStandortToUpper.Anzahl_Zeilen = 1;
            this.hdfCreateStandortToUpper.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfCreateStandortToUpper.AuswahlBoxSQL = null;
            this.hdfCreateStandortToUpper.AuswahlBoxSQLSpalteID = null;
            this.hdfCreateStandortToUpper.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfCreateStandortToUpper.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfCreateStandortToUpper.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.hdfCreateStandortToUpper.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfCreateStandortToUpper.Berechtigt = true;
            this.hdfCreateStandortToUpper.Bezeichnung = "Standorte in Grossbuchstaben";
            this.hdfCreateStandortToUpper.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfCreateStandortToUpper.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfCreateStandortToUpper.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfCreateStandortToUpper.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfCreateStandortToUpper.DatenTyp = "BIT";
            this.hdfCreateStandortToUpper.Default = null;
            this.hdfCreateStandortToUpper.Editierbar = true;
            this.hdfCreateStandortToUpper.FeldDefinitionID = 0;
            this.hdfCreateStandortToUpper.Location = new System.Drawing.Point(19, 19);
            this.hdfCreateStandortToUpper.Maskiert = false;
            this.hdfCreateStandortToUpper.MaximaleBreite = false;
            this.hdfCreateStandortToUpper.MaxLength = 450;
            this.hdfCreateStandortToUpper.Name = "hdfCreateStandortToUpper";
            this.hdfCreateStandortToUpper.Pflichtfeld = false;
            this.hdfCreateStandortToUpper.Regel = null;
            this.hdfCreateStandortToUpper.RegelToolTip = null;
            this.hdfCreateStandortToUpper.Sichtbar = true;
            this.hdfCreateStandortToUpper.Size = new System.Drawing.Size(392, 24);
            this.hdfCreateStandortToUpper.Spaltenname = "";
            this.hdfCreateStandortToUpper.TabIndex = 1;
            this.hdfCreateStandortToUpper.Tag = "CreateStandortToUpper";
            this.hdfCreateStandortToUpper.Wert = null;
            this.hdfCreateStandortToUpper.WertID = null;
            this.hdfCreateStandortToUpper.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            // 
            // hdfInventarStandortTypen
            // 
            this.hdfInventarStandortTypen.Anzahl_Zeilen = 1;
            this.hdfInventarStandortTypen.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfInventarStandortTypen.AuswahlBoxSQL = null;
            this.hdfInventarStandortTypen.AuswahlBoxSQLSpalteID = null;
            this.hdfInventarStandortTypen.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfInventarStandortTypen.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfInventarStandortTypen.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.hdfInventarStandortTypen.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfInventarStandortTypen.Berechtigt = true;
            this.hdfInventarStandortTypen.Bezeichnung = "InventarStandortTypen IDs";
            this.hdfInventarStandortTypen.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfInventarStandortTypen.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfInventarStandortTypen.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfInventarStandortTypen.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfInventarStandortTypen.DatenTyp = "INTEGER";
            this.hdfInventarStandortTypen.Default = null;
            this.hdfInventarStandortTypen.Editierbar = true;
            this.hdfInventarStandortTypen.FeldDefinitionID = 0;
            this.hdfInventarStandortTypen.Location = new System.Drawing.Point(19, 139);
            this.hdfInventarStandortTypen.Maskiert = false;
            this.hdfInventarStandortTypen.MaximaleBreite = false;
            this.hdfInventarStandortTypen.MaxLength = 450;
            this.hdfInventarStandortTypen.Name = "hdfInventarStandortTypen";
            this.hdfInventarStandortTypen.Pflichtfeld = false;
            this.hdfInventarStandortTypen.Regel = null;
            this.hdfInventarStandortTypen.RegelToolTip = null;
            this.hdfInventarStandortTypen.Sichtbar = true;
            this.hdfInventarStandortTypen.Size = new System.Drawing.Size(392, 24);
            this.hdfInventarStandortTypen.Spaltenname = "";
            this.hdfInventarStandortTypen.TabIndex = 5;
            this.hdfInventarStandortTypen.Tag = "InventarStandortTypen";
            this.hdfInventarStandortTypen.Wert = null;
            this.hdfInventarStandortTypen.WertID = null;
            this.hdfInventarStandortTypen.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            // 
            // hdfBarcodeLogin
            // 
            this.hdfBarcodeLogin.Anzahl_Zeilen = 1;
            this.hdfBarcodeLogin.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfBarcodeLogin.AuswahlBoxSQL = null;
            this.hdfBarcodeLogin.AuswahlBoxSQLSpalteID = null;
            this.hdfBarcodeLogin.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfBarcodeLogin.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfBarcodeLogin.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.hdfBarcodeLogin.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfBarcodeLogin.Berechtigt = true;
            this.hdfBarcodeLogin.Bezeichnung = "Barcodelogin ermöglichen";
            this.hdfBarcodeLogin.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfBarcodeLogin.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfBarcodeLogin.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfBarcodeLogin.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfBarcodeLogin.DatenTyp = "BIT";
            this.hdfBarcodeLogin.Default = null;
            this.hdfBarcodeLogin.Editierbar = true;
            this.hdfBarcodeLogin.FeldDefinitionID = 0;
            this.hdfBarcodeLogin.Location = new System.Drawing.Point(19, 49);
            this.hdfBarcodeLogin.Maskiert = false;
            this.hdfBarcodeLogin.MaximaleBreite = false;
            this.hdfBarcodeLogin.MaxLength = 450;
            this.hdfBarcodeLogin.Name = "hdfBarcodeLogin";
            this.hdfBarcodeLogin.Pflichtfeld = false;
            this.hdfBarcodeLogin.Regel = null;
            this.hdfBarcodeLogin.RegelToolTip = null;
            this.hdfBarcodeLogin.Sichtbar = true;
            this.hdfBarcodeLogin.Size = new System.Drawing.Size(392, 24);
            this.hdfBarcodeLogin.Spaltenname = "";
            this.hdfBarcodeLogin.TabIndex = 2;
            this.hdfBarcodeLogin.Tag = "BarcodeLogin";
            this.hdfBarcodeLogin.Wert = null;
            this.hdfBarcodeLogin.WertID = null;
            this.hdfBarcodeLogin.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            // 
            // hdfAutoTimeOut
            // 
            this.hdfAutoTimeOut.Anzahl_Zeilen = 1;
            this.hdfAutoTimeOut.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfAutoTimeOut.AuswahlBoxSQL = null;
            this.hdfAutoTimeOut.AuswahlBoxSQLSpalteID = null;
            this.hdfAutoTimeOut.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfAutoTimeOut.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfAutoTimeOut.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.hdfAutoTimeOut.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfAutoTimeOut.Berechtigt = true;
            this.hdfAutoTimeOut.Bezeichnung = "AutoTimeOut in Minuten";
            this.hdfAutoTimeOut.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfAutoTimeOut.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfAutoTimeOut.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfAutoTimeOut.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfAutoTimeOut.DatenTyp = "INTEGER";
            this.hdfAutoTimeOut.Default = null;
            this.hdfAutoTimeOut.Editierbar = true;
            this.hdfAutoTimeOut.FeldDefinitionID = 0;
            this.hdfAutoTimeOut.Location = new System.Drawing.Point(19, 109);
            this.hdfAutoTimeOut.Maskiert = false;
            this.hdfAutoTimeOut.MaximaleBreite = false;
            this.hdfAutoTimeOut.MaxLength = 3;
            this.hdfAutoTimeOut.Name = "hdfAutoTimeOut";
            this.hdfAutoTimeOut.Pflichtfeld = false;
            this.hdfAutoTimeOut.Regel = null;
            this.hdfAutoTimeOut.RegelToolTip = null;
            this.hdfAutoTimeOut.Sichtbar = true;
            this.hdfAutoTimeOut.Size = new System.Drawing.Size(392, 24);
            this.hdfAutoTimeOut.Spaltenname = "";
            this.hdfAutoTimeOut.TabIndex = 4;
            this.hdfAutoTimeOut.Tag = "AutoTimeOut";
            this.hdfAutoTimeOut.Wert = null;
            this.hdfAutoTimeOut.WertID = null;
            this.hdfAutoTimeOut.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            // 
            // hdfReportServer
            // 
            this.hdfReportServer.Anzahl_Zeilen = 1;
            this.hdfReportServer.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfReportServer.AuswahlBoxSQL = null;
            this.hdfReportServer.AuswahlBoxSQLSpalteID = null;
            this.hdfReportServer.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfReportServer.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfReportServer.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.hdfReportServer.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfReportServer.Berechtigt = true;
            this.hdfReportServer.Bezeichnung = "URL des Reportservers";
            this.hdfReportServer.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfReportServer.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfReportServer.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfReportServer.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfReportServer.DatenTyp = "VARCHAR";
            this.hdfReportServer.Default = null;
            this.hdfReportServer.Editierbar = true;
            this.hdfReportServer.FeldDefinitionID = 0;
            this.hdfReportServer.Location = new System.Drawing.Point(19, 79);
            this.hdfReportServer.Maskiert = false;
            this.hdfReportServer.MaximaleBreite = false;
            this.hdfReportServer.MaxLength = 450;
            this.hdfReportServer.Name = "hdfReportServer";
            this.hdfReportServer.Pflichtfeld = false;
            this.hdfReportServer.Regel = null;
            this.hdfReportServer.RegelToolTip = null;
            this.hdfReportServer.Sichtbar = true;
            this.hdfReportServer.Size = new System.Drawing.Size(392, 24);
            this.hdfReportServer.Spaltenname = "";
            this.hdfReportServer.TabIndex = 3;
            this.hdfReportServer.Tag = "ReportServer";
            this.hdfReportServer.Wert = null;
            this.hdfReportServer.WertID = null;
            this.hdfReportServer.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            // 
            // flwPanel
            // 
            this.flwPanel.AutoScroll = true;
            this.flwPanel.Controls.Add(this.gbZenravo);
            this.flwPanel.Controls.Add(this.gbKleiderkammer);
            this.flwPanel.Controls.Add(this.gbBuchungen);
            this.flwPanel.Controls.Add(this.gbBarcodeClient);
            this.flwPanel.Controls.Add(this.gbWache);
            this.flwPanel.Controls.Add(this.gbBarcodeDruckerei);
            this.flwPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flwPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flwPanel.Location = new System.Drawing.Point(0, 25);
            this.flwPanel.MinimumSize = new System.Drawing.Size(810, 0);
            this.flwPanel.Name = "flwPanel";
            this.flwPanel.Size = new System.Drawing.Size(837, 1030);
            this.flwPanel.TabIndex = 7;
            this.flwPanel.WrapContents = false;
            this.flwPanel.Resize += new System.EventHandler(this.flwPanel_Resize);
            // 
            // gbKleiderkammer
            // 
            this.gbKleiderkammer.Controls.Add(this.hdfKK_MengeBericht);
            this.gbKleiderkammer.Controls.Add(this.hdfKK_PrintBericht);
            this.gbKleiderkammer.Controls.Add(this.btnSelectKK_StandortID);
            this.gbKleiderkammer.Controls.Add(this.hdfKK_Kostenstellenpraefix_Ruecknahme);
            this.gbKleiderkammer.Controls.Add(this.hdfKK_Kostenstellenwechsel_Grund_erzwingen);
            this.gbKleiderkammer.Controls.Add(this.hdfKK_Kostenstellenpraefix_Ausgabe);
            this.gbKleiderkammer.Controls.Add(this.hdfKK_Kostenstellenwechsel_erzwingen);
            this.gbKleiderkammer.Controls.Add(this.hdfKK_MengeRuecknahme);
            this.gbKleiderkammer.Controls.Add(this.hdfKK_PrintBarcodesRuecknahme);
            this.gbKleiderkammer.Controls.Add(this.hdfKK_MengeAusgabe);
            this.gbKleiderkammer.Controls.Add(this.hdfKK_PrintBarcodes);
            this.gbKleiderkammer.Controls.Add(this.hdfKK_PrintPreview);
            this.gbKleiderkammer.Controls.Add(this.hdfKK_StandortID);
            this.gbKleiderkammer.Location = new System.Drawing.Point(3, 321);
            this.gbKleiderkammer.Name = "gbKleiderkammer";
            this.gbKleiderkammer.Size = new System.Drawing.Size(811, 248);
            this.gbKleiderkammer.TabIndex = 7;
            this.gbKleiderkammer.TabStop = false;
            this.gbKleiderkammer.Text = "Kleiderkammer";
            // 
            // hdfKK_MengeBericht
            // 
            this.hdfKK_MengeBericht.Anzahl_Zeilen = 1;
            this.hdfKK_MengeBericht.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfKK_MengeBericht.AuswahlBoxSQL = null;
            this.hdfKK_MengeBericht.AuswahlBoxSQLSpalteID = null;
            this.hdfKK_MengeBericht.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfKK_MengeBericht.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfKK_MengeBericht.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.hdfKK_MengeBericht.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfKK_MengeBericht.Berechtigt = true;
            this.hdfKK_MengeBericht.Bezeichnung = "Anzahl Berichtkopien";
            this.hdfKK_MengeBericht.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfKK_MengeBericht.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfKK_MengeBericht.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfKK_MengeBericht.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfKK_MengeBericht.DatenTyp = "INTEGER";
            this.hdfKK_MengeBericht.Default = null;
            this.hdfKK_MengeBericht.Editierbar = true;
            this.hdfKK_MengeBericht.FeldDefinitionID = 0;
            this.hdfKK_MengeBericht.Location = new System.Drawing.Point(19, 90);
            this.hdfKK_MengeBericht.Maskiert = false;
            this.hdfKK_MengeBericht.MaximaleBreite = false;
            this.hdfKK_MengeBericht.MaxLength = 2;
            this.hdfKK_MengeBericht.Name = "hdfKK_MengeBericht";
            this.hdfKK_MengeBericht.Pflichtfeld = false;
            this.hdfKK_MengeBericht.Regel = null;
            this.hdfKK_MengeBericht.RegelToolTip = null;
            this.hdfKK_MengeBericht.Sichtbar = true;
            this.hdfKK_MengeBericht.Size = new System.Drawing.Size(392, 24);
            this.hdfKK_MengeBericht.Spaltenname = "";
            this.hdfKK_MengeBericht.TabIndex = 17;
            this.hdfKK_MengeBericht.Tag = "KK_MengeBericht";
            this.hdfKK_MengeBericht.Wert = null;
            this.hdfKK_MengeBericht.WertID = null;
            this.hdfKK_MengeBericht.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            // 
            // hdfKK_PrintBericht
            // 
            this.hdfKK_PrintBericht.Anzahl_Zeilen = 1;
            this.hdfKK_PrintBericht.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfKK_PrintBericht.AuswahlBoxSQL = null;
            this.hdfKK_PrintBericht.AuswahlBoxSQLSpalteID = null;
            this.hdfKK_PrintBericht.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfKK_PrintBericht.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfKK_PrintBericht.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.hdfKK_PrintBericht.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfKK_PrintBericht.Berechtigt = true;
            this.hdfKK_PrintBericht.Bezeichnung = "Bericht drucken";
            this.hdfKK_PrintBericht.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfKK_PrintBericht.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfKK_PrintBericht.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfKK_PrintBericht.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfKK_PrintBericht.DatenTyp = "BIT";
            this.hdfKK_PrintBericht.Default = null;
            this.hdfKK_PrintBericht.Editierbar = true;
            this.hdfKK_PrintBericht.FeldDefinitionID = 0;
            this.hdfKK_PrintBericht.Location = new System.Drawing.Point(19, 60);
            this.hdfKK_PrintBericht.Maskiert = false;
            this.hdfKK_PrintBericht.MaximaleBreite = false;
            this.hdfKK_PrintBericht.MaxLength = 450;
            this.hdfKK_PrintBericht.Name = "hdfKK_PrintBericht";
            this.hdfKK_PrintBericht.Pflichtfeld = false;
            this.hdfKK_PrintBericht.Regel = null;
            this.hdfKK_PrintBericht.RegelToolTip = null;
            this.hdfKK_PrintBericht.Sichtbar = true;
            this.hdfKK_PrintBericht.Size = new System.Drawing.Size(392, 24);
            this.hdfKK_PrintBericht.Spaltenname = "";
            this.hdfKK_PrintBericht.TabIndex = 16;
            this.hdfKK_PrintBericht.Tag = "KK_PrintBericht";
            this.hdfKK_PrintBericht.Wert = null;
            this.hdfKK_PrintBericht.WertID = null;
            this.hdfKK_PrintBericht.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            // 
            // btnSelectKK_StandortID
            // 
            this.btnSelectKK_StandortID.BackColor = System.Drawing.Color.White;
            this.btnSelectKK_StandortID.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectKK_StandortID.ForeColor = System.Drawing.Color.Silver;
            this.btnSelectKK_StandortID.Image = global::ZenraVo.Properties.Resources.Selektion;
            this.btnSelectKK_StandortID.Location = new System.Drawing.Point(383, 32);
            this.btnSelectKK_StandortID.Name = "btnSelectKK_StandortID";
            this.btnSelectKK_StandortID.Size = new System.Drawing.Size(20, 20);
            this.btnSelectKK_StandortID.TabIndex = 15;
            this.btnSelectKK_StandortID.UseVisualStyleBackColor = false;
            this.btnSelectKK_StandortID.Click += new System.EventHandler(this.btnSelectKK_StandortID_Click);
            // 
            // hdfKK_Kostenstellenpraefix_Ruecknahme
            // 
            this.hdfKK_Kostenstellenpraefix_Ruecknahme.Anzahl_Zeilen = 1;
            this.hdfKK_Kostenstellenpraefix_Ruecknahme.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfKK_Kostenstellenpraefix_Ruecknahme.AuswahlBoxSQL = null;
            this.hdfKK_Kostenstellenpraefix_Ruecknahme.AuswahlBoxSQLSpalteID = null;
            this.hdfKK_Kostenstellenpraefix_Ruecknahme.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfKK_Kostenstellenpraefix_Ruecknahme.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfKK_Kostenstellenpraefix_Ruecknahme.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.hdfKK_Kostenstellenpraefix_Ruecknahme.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfKK_Kostenstellenpraefix_Ruecknahme.Berechtigt = true;
            this.hdfKK_Kostenstellenpraefix_Ruecknahme.Bezeichnung = "Kostenstellenpräfix Rücknahme";
            this.hdfKK_Kostenstellenpraefix_Ruecknahme.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfKK_Kostenstellenpraefix_Ruecknahme.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfKK_Kostenstellenpraefix_Ruecknahme.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfKK_Kostenstellenpraefix_Ruecknahme.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfKK_Kostenstellenpraefix_Ruecknahme.DatenTyp = "VARCHAR";
            this.hdfKK_Kostenstellenpraefix_Ruecknahme.Default = null;
            this.hdfKK_Kostenstellenpraefix_Ruecknahme.Editierbar = true;
            this.hdfKK_Kostenstellenpraefix_Ruecknahme.FeldDefinitionID = 0;
            this.hdfKK_Kostenstellenpraefix_Ruecknahme.Location = new System.Drawing.Point(417, 210);
            this.hdfKK_Kostenstellenpraefix_Ruecknahme.Maskiert = false;
            this.hdfKK_Kostenstellenpraefix_Ruecknahme.MaximaleBreite = false;
            this.hdfKK_Kostenstellenpraefix_Ruecknahme.MaxLength = 3;
            this.hdfKK_Kostenstellenpraefix_Ruecknahme.Name = "hdfKK_Kostenstellenpraefix_Ruecknahme";
            this.hdfKK_Kostenstellenpraefix_Ruecknahme.Pflichtfeld = false;
            this.hdfKK_Kostenstellenpraefix_Ruecknahme.Regel = null;
            this.hdfKK_Kostenstellenpraefix_Ruecknahme.RegelToolTip = null;
            this.hdfKK_Kostenstellenpraefix_Ruecknahme.Sichtbar = true;
            this.hdfKK_Kostenstellenpraefix_Ruecknahme.Size = new System.Drawing.Size(392, 24);
            this.hdfKK_Kostenstellenpraefix_Ruecknahme.Spaltenname = "";
            this.hdfKK_Kostenstellenpraefix_Ruecknahme.TabIndex = 14;
            this.hdfKK_Kostenstellenpraefix_Ruecknahme.Tag = "KK_Kostenstellenpraefix_Ruecknahme";
            this.hdfKK_Kostenstellenpraefix_Ruecknahme.Wert = null;
            this.hdfKK_Kostenstellenpraefix_Ruecknahme.WertID = null;
            this.hdfKK_Kostenstellenpraefix_Ruecknahme.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            // 
            // hdfKK_Kostenstellenwechsel_Grund_erzwingen
            // 
            this.hdfKK_Kostenstellenwechsel_Grund_erzwingen.Anzahl_Zeilen = 1;
            this.hdfKK_Kostenstellenwechsel_Grund_erzwingen.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfKK_Kostenstellenwechsel_Grund_erzwingen.AuswahlBoxSQL = null;
            this.hdfKK_Kostenstellenwechsel_Grund_erzwingen.AuswahlBoxSQLSpalteID = null;
            this.hdfKK_Kostenstellenwechsel_Grund_erzwingen.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfKK_Kostenstellenwechsel_Grund_erzwingen.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfKK_Kostenstellenwechsel_Grund_erzwingen.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.hdfKK_Kostenstellenwechsel_Grund_erzwingen.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfKK_Kostenstellenwechsel_Grund_erzwingen.Berechtigt = true;
            this.hdfKK_Kostenstellenwechsel_Grund_erzwingen.Bezeichnung = "Grund erzwingen";
            this.hdfKK_Kostenstellenwechsel_Grund_erzwingen.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfKK_Kostenstellenwechsel_Grund_erzwingen.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfKK_Kostenstellenwechsel_Grund_erzwingen.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfKK_Kostenstellenwechsel_Grund_erzwingen.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfKK_Kostenstellenwechsel_Grund_erzwingen.DatenTyp = "BIT";
            this.hdfKK_Kostenstellenwechsel_Grund_erzwingen.Default = "";
            this.hdfKK_Kostenstellenwechsel_Grund_erzwingen.Editierbar = true;
            this.hdfKK_Kostenstellenwechsel_Grund_erzwingen.FeldDefinitionID = 0;
            this.hdfKK_Kostenstellenwechsel_Grund_erzwingen.Location = new System.Drawing.Point(417, 180);
            this.hdfKK_Kostenstellenwechsel_Grund_erzwingen.Maskiert = false;
            this.hdfKK_Kostenstellenwechsel_Grund_erzwingen.MaximaleBreite = false;
            this.hdfKK_Kostenstellenwechsel_Grund_erzwingen.MaxLength = 450;
            this.hdfKK_Kostenstellenwechsel_Grund_erzwingen.Name = "hdfKK_Kostenstellenwechsel_Grund_erzwingen";
            this.hdfKK_Kostenstellenwechsel_Grund_erzwingen.Pflichtfeld = false;
            this.hdfKK_Kostenstellenwechsel_Grund_erzwingen.Regel = null;
            this.hdfKK_Kostenstellenwechsel_Grund_erzwingen.RegelToolTip = null;
            this.hdfKK_Kostenstellenwechsel_Grund_erzwingen.Sichtbar = true;
            this.hdfKK_Kostenstellenwechsel_Grund_erzwingen.Size = new System.Drawing.Size(392, 24);
            this.hdfKK_Kostenstellenwechsel_Grund_erzwingen.Spaltenname = "";
            this.hdfKK_Kostenstellenwechsel_Grund_erzwingen.TabIndex = 12;
            this.hdfKK_Kostenstellenwechsel_Grund_erzwingen.Tag = "KK_Kostenstellenwechsel_Grund_erzwingen";
            this.hdfKK_Kostenstellenwechsel_Grund_erzwingen.Wert = null;
            this.hdfKK_Kostenstellenwechsel_Grund_erzwingen.WertID = null;
            this.hdfKK_Kostenstellenwechsel_Grund_erzwingen.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            // 
            // hdfKK_Kostenstellenpraefix_Ausgabe
            // 
            this.hdfKK_Kostenstellenpraefix_Ausgabe.Anzahl_Zeilen = 1;
            this.hdfKK_Kostenstellenpraefix_Ausgabe.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfKK_Kostenstellenpraefix_Ausgabe.AuswahlBoxSQL = null;
            this.hdfKK_Kostenstellenpraefix_Ausgabe.AuswahlBoxSQLSpalteID = null;
            this.hdfKK_Kostenstellenpraefix_Ausgabe.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfKK_Kostenstellenpraefix_Ausgabe.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfKK_Kostenstellenpraefix_Ausgabe.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.hdfKK_Kostenstellenpraefix_Ausgabe.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfKK_Kostenstellenpraefix_Ausgabe.Berechtigt = true;
            this.hdfKK_Kostenstellenpraefix_Ausgabe.Bezeichnung = "Kostenstellenpräfix Ausgabe";
            this.hdfKK_Kostenstellenpraefix_Ausgabe.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfKK_Kostenstellenpraefix_Ausgabe.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfKK_Kostenstellenpraefix_Ausgabe.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfKK_Kostenstellenpraefix_Ausgabe.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfKK_Kostenstellenpraefix_Ausgabe.DatenTyp = "VARCHAR";
            this.hdfKK_Kostenstellenpraefix_Ausgabe.Default = null;
            this.hdfKK_Kostenstellenpraefix_Ausgabe.Editierbar = true;
            this.hdfKK_Kostenstellenpraefix_Ausgabe.FeldDefinitionID = 0;
            this.hdfKK_Kostenstellenpraefix_Ausgabe.Location = new System.Drawing.Point(19, 210);
            this.hdfKK_Kostenstellenpraefix_Ausgabe.Maskiert = false;
            this.hdfKK_Kostenstellenpraefix_Ausgabe.MaximaleBreite = false;
            this.hdfKK_Kostenstellenpraefix_Ausgabe.MaxLength = 3;
            this.hdfKK_Kostenstellenpraefix_Ausgabe.Name = "hdfKK_Kostenstellenpraefix_Ausgabe";
            this.hdfKK_Kostenstellenpraefix_Ausgabe.Pflichtfeld = false;
            this.hdfKK_Kostenstellenpraefix_Ausgabe.Regel = null;
            this.hdfKK_Kostenstellenpraefix_Ausgabe.RegelToolTip = null;
            this.hdfKK_Kostenstellenpraefix_Ausgabe.Sichtbar = true;
            this.hdfKK_Kostenstellenpraefix_Ausgabe.Size = new System.Drawing.Size(392, 24);
            this.hdfKK_Kostenstellenpraefix_Ausgabe.Spaltenname = "";
            this.hdfKK_Kostenstellenpraefix_Ausgabe.TabIndex = 13;
            this.hdfKK_Kostenstellenpraefix_Ausgabe.Tag = "KK_Kostenstellenpraefix_Ausgabe";
            this.hdfKK_Kostenstellenpraefix_Ausgabe.Wert = null;
            this.hdfKK_Kostenstellenpraefix_Ausgabe.WertID = null;
            this.hdfKK_Kostenstellenpraefix_Ausgabe.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            // 
            // hdfKK_Kostenstellenwechsel_erzwingen
            // 
            this.hdfKK_Kostenstellenwechsel_erzwingen.Anzahl_Zeilen = 1;
            this.hdfKK_Kostenstellenwechsel_erzwingen.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfKK_Kostenstellenwechsel_erzwingen.AuswahlBoxSQL = null;
            this.hdfKK_Kostenstellenwechsel_erzwingen.AuswahlBoxSQLSpalteID = null;
            this.hdfKK_Kostenstellenwechsel_erzwingen.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfKK_Kostenstellenwechsel_erzwingen.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfKK_Kostenstellenwechsel_erzwingen.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.hdfKK_Kostenstellenwechsel_erzwingen.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfKK_Kostenstellenwechsel_erzwingen.Berechtigt = true;
            this.hdfKK_Kostenstellenwechsel_erzwingen.Bezeichnung = "Kostenstellenwechsel erzwingen";
            this.hdfKK_Kostenstellenwechsel_erzwingen.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfKK_Kostenstellenwechsel_erzwingen.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfKK_Kostenstellenwechsel_erzwingen.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfKK_Kostenstellenwechsel_erzwingen.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfKK_Kostenstellenwechsel_erzwingen.DatenTyp = "BIT";
            this.hdfKK_Kostenstellenwechsel_erzwingen.Default = null;
            this.hdfKK_Kostenstellenwechsel_erzwingen.Editierbar = true;
            this.hdfKK_Kostenstellenwechsel_erzwingen.FeldDefinitionID = 0;
            this.hdfKK_Kostenstellenwechsel_erzwingen.Location = new System.Drawing.Point(19, 180);
            this.hdfKK_Kostenstellenwechsel_erzwingen.Maskiert = false;
            this.hdfKK_Kostenstellenwechsel_erzwingen.MaximaleBreite = false;
            this.hdfKK_Kostenstellenwechsel_erzwingen.MaxLength = 450;
            this.hdfKK_Kostenstellenwechsel_erzwingen.Name = "hdfKK_Kostenstellenwechsel_erzwingen";
            this.hdfKK_Kostenstellenwechsel_erzwingen.Pflichtfeld = false;
            this.hdfKK_Kostenstellenwechsel_erzwingen.Regel = null;
            this.hdfKK_Kostenstellenwechsel_erzwingen.RegelToolTip = null;
            this.hdfKK_Kostenstellenwechsel_erzwingen.Sichtbar = true;
            this.hdfKK_Kostenstellenwechsel_erzwingen.Size = new System.Drawing.Size(392, 24);
            this.hdfKK_Kostenstellenwechsel_erzwingen.Spaltenname = "";
            this.hdfKK_Kostenstellenwechsel_erzwingen.TabIndex = 11;
            this.hdfKK_Kostenstellenwechsel_erzwingen.Tag = "KK_Kostenstellenwechsel_erzwingen";
            this.hdfKK_Kostenstellenwechsel_erzwingen.Wert = null;
            this.hdfKK_Kostenstellenwechsel_erzwingen.WertID = null;
            this.hdfKK_Kostenstellenwechsel_erzwingen.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            // 
            // hdfKK_MengeRuecknahme
            // 
            this.hdfKK_MengeRuecknahme.Anzahl_Zeilen = 1;
            this.hdfKK_MengeRuecknahme.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfKK_MengeRuecknahme.AuswahlBoxSQL = null;
            this.hdfKK_MengeRuecknahme.AuswahlBoxSQLSpalteID = null;
            this.hdfKK_MengeRuecknahme.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfKK_MengeRuecknahme.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfKK_MengeRuecknahme.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.hdfKK_MengeRuecknahme.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfKK_MengeRuecknahme.Berechtigt = true;
            this.hdfKK_MengeRuecknahme.Bezeichnung = "Barcodeanzahl Rücknahme";
            this.hdfKK_MengeRuecknahme.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfKK_MengeRuecknahme.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfKK_MengeRuecknahme.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfKK_MengeRuecknahme.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfKK_MengeRuecknahme.DatenTyp = "INTEGER";
            this.hdfKK_MengeRuecknahme.Default = null;
            this.hdfKK_MengeRuecknahme.Editierbar = true;
            this.hdfKK_MengeRuecknahme.FeldDefinitionID = 0;
            this.hdfKK_MengeRuecknahme.Location = new System.Drawing.Point(417, 150);
            this.hdfKK_MengeRuecknahme.Maskiert = false;
            this.hdfKK_MengeRuecknahme.MaximaleBreite = false;
            this.hdfKK_MengeRuecknahme.MaxLength = 2;
            this.hdfKK_MengeRuecknahme.Name = "hdfKK_MengeRuecknahme";
            this.hdfKK_MengeRuecknahme.Pflichtfeld = false;
            this.hdfKK_MengeRuecknahme.Regel = null;
            this.hdfKK_MengeRuecknahme.RegelToolTip = null;
            this.hdfKK_MengeRuecknahme.Sichtbar = true;
            this.hdfKK_MengeRuecknahme.Size = new System.Drawing.Size(392, 24);
            this.hdfKK_MengeRuecknahme.Spaltenname = "";
            this.hdfKK_MengeRuecknahme.TabIndex = 10;
            this.hdfKK_MengeRuecknahme.Tag = "KK_MengeRuecknahme";
            this.hdfKK_MengeRuecknahme.Wert = null;
            this.hdfKK_MengeRuecknahme.WertID = null;
            this.hdfKK_MengeRuecknahme.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            // 
            // hdfKK_PrintBarcodesRuecknahme
            // 
            this.hdfKK_PrintBarcodesRuecknahme.Anzahl_Zeilen = 1;
            this.hdfKK_PrintBarcodesRuecknahme.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfKK_PrintBarcodesRuecknahme.AuswahlBoxSQL = null;
            this.hdfKK_PrintBarcodesRuecknahme.AuswahlBoxSQLSpalteID = null;
            this.hdfKK_PrintBarcodesRuecknahme.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfKK_PrintBarcodesRuecknahme.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfKK_PrintBarcodesRuecknahme.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.hdfKK_PrintBarcodesRuecknahme.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfKK_PrintBarcodesRuecknahme.Berechtigt = true;
            this.hdfKK_PrintBarcodesRuecknahme.Bezeichnung = "Rücknahmebarcodes drucken";
            this.hdfKK_PrintBarcodesRuecknahme.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfKK_PrintBarcodesRuecknahme.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfKK_PrintBarcodesRuecknahme.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfKK_PrintBarcodesRuecknahme.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfKK_PrintBarcodesRuecknahme.DatenTyp = "BIT";
            this.hdfKK_PrintBarcodesRuecknahme.Default = null;
            this.hdfKK_PrintBarcodesRuecknahme.Editierbar = true;
            this.hdfKK_PrintBarcodesRuecknahme.FeldDefinitionID = 0;
            this.hdfKK_PrintBarcodesRuecknahme.Location = new System.Drawing.Point(19, 150);
            this.hdfKK_PrintBarcodesRuecknahme.Maskiert = false;
            this.hdfKK_PrintBarcodesRuecknahme.MaximaleBreite = false;
            this.hdfKK_PrintBarcodesRuecknahme.MaxLength = 450;
            this.hdfKK_PrintBarcodesRuecknahme.Name = "hdfKK_PrintBarcodesRuecknahme";
            this.hdfKK_PrintBarcodesRuecknahme.Pflichtfeld = false;
            this.hdfKK_PrintBarcodesRuecknahme.Regel = null;
            this.hdfKK_PrintBarcodesRuecknahme.RegelToolTip = null;
            this.hdfKK_PrintBarcodesRuecknahme.Sichtbar = true;
            this.hdfKK_PrintBarcodesRuecknahme.Size = new System.Drawing.Size(392, 24);
            this.hdfKK_PrintBarcodesRuecknahme.Spaltenname = "";
            this.hdfKK_PrintBarcodesRuecknahme.TabIndex = 9;
            this.hdfKK_PrintBarcodesRuecknahme.Tag = "KK_PrintBarcodesRuecknahme";
            this.hdfKK_PrintBarcodesRuecknahme.Wert = null;
            this.hdfKK_PrintBarcodesRuecknahme.WertID = null;
            this.hdfKK_PrintBarcodesRuecknahme.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            // 
            // hdfKK_MengeAusgabe
            // 
            this.hdfKK_MengeAusgabe.Anzahl_Zeilen = 1;
            this.hdfKK_MengeAusgabe.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfKK_MengeAusgabe.AuswahlBoxSQL = null;
            this.hdfKK_MengeAusgabe.AuswahlBoxSQLSpalteID = null;
            this.hdfKK_MengeAusgabe.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfKK_MengeAusgabe.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfKK_MengeAusgabe.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.hdfKK_MengeAusgabe.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfKK_MengeAusgabe.Berechtigt = true;
            this.hdfKK_MengeAusgabe.Bezeichnung = "Barcodeanzahl Ausgabe";
            this.hdfKK_MengeAusgabe.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfKK_MengeAusgabe.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfKK_MengeAusgabe.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfKK_MengeAusgabe.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfKK_MengeAusgabe.DatenTyp = "INTEGER";
            this.hdfKK_MengeAusgabe.Default = null;
            this.hdfKK_MengeAusgabe.Editierbar = true;
            this.hdfKK_MengeAusgabe.FeldDefinitionID = 0;
            this.hdfKK_MengeAusgabe.Location = new System.Drawing.Point(417, 120);
            this.hdfKK_MengeAusgabe.Maskiert = false;
            this.hdfKK_MengeAusgabe.MaximaleBreite = false;
            this.hdfKK_MengeAusgabe.MaxLength = 2;
            this.hdfKK_MengeAusgabe.Name = "hdfKK_MengeAusgabe";
            this.hdfKK_MengeAusgabe.Pflichtfeld = false;
            this.hdfKK_MengeAusgabe.Regel = null;
            this.hdfKK_MengeAusgabe.RegelToolTip = null;
            this.hdfKK_MengeAusgabe.Sichtbar = true;
            this.hdfKK_MengeAusgabe.Size = new System.Drawing.Size(392, 24);
            this.hdfKK_MengeAusgabe.Spaltenname = "";
            this.hdfKK_MengeAusgabe.TabIndex = 8;
            this.hdfKK_MengeAusgabe.Tag = "KK_MengeAusgabe";
            this.hdfKK_MengeAusgabe.Wert = null;
            this.hdfKK_MengeAusgabe.WertID = null;
            this.hdfKK_MengeAusgabe.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            // 
            // hdfKK_PrintBarcodes
            // 
            this.hdfKK_PrintBarcodes.Anzahl_Zeilen = 1;
            this.hdfKK_PrintBarcodes.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfKK_PrintBarcodes.AuswahlBoxSQL = null;
            this.hdfKK_PrintBarcodes.AuswahlBoxSQLSpalteID = null;
            this.hdfKK_PrintBarcodes.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfKK_PrintBarcodes.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfKK_PrintBarcodes.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.hdfKK_PrintBarcodes.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfKK_PrintBarcodes.Berechtigt = true;
            this.hdfKK_PrintBarcodes.Bezeichnung = "Ausgabebarcodes drucken";
            this.hdfKK_PrintBarcodes.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfKK_PrintBarcodes.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfKK_PrintBarcodes.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfKK_PrintBarcodes.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfKK_PrintBarcodes.DatenTyp = "BIT";
            this.hdfKK_PrintBarcodes.Default = null;
            this.hdfKK_PrintBarcodes.Editierbar = true;
            this.hdfKK_PrintBarcodes.FeldDefinitionID = 0;
            this.hdfKK_PrintBarcodes.Location = new System.Drawing.Point(19, 120);
            this.hdfKK_PrintBarcodes.Maskiert = false;
            this.hdfKK_PrintBarcodes.MaximaleBreite = false;
            this.hdfKK_PrintBarcodes.MaxLength = 450;
            this.hdfKK_PrintBarcodes.Name = "hdfKK_PrintBarcodes";
            this.hdfKK_PrintBarcodes.Pflichtfeld = false;
            this.hdfKK_PrintBarcodes.Regel = null;
            this.hdfKK_PrintBarcodes.RegelToolTip = null;
            this.hdfKK_PrintBarcodes.Sichtbar = true;
            this.hdfKK_PrintBarcodes.Size = new System.Drawing.Size(392, 24);
            this.hdfKK_PrintBarcodes.Spaltenname = "";
            this.hdfKK_PrintBarcodes.TabIndex = 7;
            this.hdfKK_PrintBarcodes.Tag = "KK_PrintBarcodes";
            this.hdfKK_PrintBarcodes.Wert = null;
            this.hdfKK_PrintBarcodes.WertID = null;
            this.hdfKK_PrintBarcodes.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            // 
            // hdfKK_PrintPreview
            // 
            this.hdfKK_PrintPreview.Anzahl_Zeilen = 1;
            this.hdfKK_PrintPreview.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfKK_PrintPreview.AuswahlBoxSQL = null;
            this.hdfKK_PrintPreview.AuswahlBoxSQLSpalteID = null;
            this.hdfKK_PrintPreview.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfKK_PrintPreview.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfKK_PrintPreview.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.hdfKK_PrintPreview.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfKK_PrintPreview.Berechtigt = true;
            this.hdfKK_PrintPreview.Bezeichnung = "Druckvorschau";
            this.hdfKK_PrintPreview.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfKK_PrintPreview.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfKK_PrintPreview.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfKK_PrintPreview.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfKK_PrintPreview.DatenTyp = "BIT";
            this.hdfKK_PrintPreview.Default = null;
            this.hdfKK_PrintPreview.Editierbar = true;
            this.hdfKK_PrintPreview.FeldDefinitionID = 0;
            this.hdfKK_PrintPreview.Location = new System.Drawing.Point(417, 60);
            this.hdfKK_PrintPreview.Maskiert = false;
            this.hdfKK_PrintPreview.MaximaleBreite = false;
            this.hdfKK_PrintPreview.MaxLength = 450;
            this.hdfKK_PrintPreview.Name = "hdfKK_PrintPreview";
            this.hdfKK_PrintPreview.Pflichtfeld = false;
            this.hdfKK_PrintPreview.Regel = null;
            this.hdfKK_PrintPreview.RegelToolTip = null;
            this.hdfKK_PrintPreview.Sichtbar = true;
            this.hdfKK_PrintPreview.Size = new System.Drawing.Size(392, 24);
            this.hdfKK_PrintPreview.Spaltenname = "";
            this.hdfKK_PrintPreview.TabIndex = 6;
            this.hdfKK_PrintPreview.Tag = "KK_PrintPreview";
            this.hdfKK_PrintPreview.Wert = null;
            this.hdfKK_PrintPreview.WertID = null;
            this.hdfKK_PrintPreview.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            // 
            // hdfKK_StandortID
            // 
            this.hdfKK_StandortID.Anzahl_Zeilen = 1;
            this.hdfKK_StandortID.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfKK_StandortID.AuswahlBoxSQL = null;
            this.hdfKK_StandortID.AuswahlBoxSQLSpalteID = null;
            this.hdfKK_StandortID.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfKK_StandortID.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfKK_StandortID.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.hdfKK_StandortID.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfKK_StandortID.Berechtigt = true;
            this.hdfKK_StandortID.Bezeichnung = "Standort Kleiderkammer";
            this.hdfKK_StandortID.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfKK_StandortID.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfKK_StandortID.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfKK_StandortID.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfKK_StandortID.DatenTyp = "INTEGER";
            this.hdfKK_StandortID.Default = null;
            this.hdfKK_StandortID.Editierbar = false;
            this.hdfKK_StandortID.FeldDefinitionID = 0;
            this.hdfKK_StandortID.Location = new System.Drawing.Point(19, 30);
            this.hdfKK_StandortID.Maskiert = false;
            this.hdfKK_StandortID.MaximaleBreite = false;
            this.hdfKK_StandortID.MaxLength = 5;
            this.hdfKK_StandortID.Name = "hdfKK_StandortID";
            this.hdfKK_StandortID.Pflichtfeld = false;
            this.hdfKK_StandortID.Regel = null;
            this.hdfKK_StandortID.RegelToolTip = null;
            this.hdfKK_StandortID.Sichtbar = true;
            this.hdfKK_StandortID.Size = new System.Drawing.Size(392, 24);
            this.hdfKK_StandortID.Spaltenname = "";
            this.hdfKK_StandortID.TabIndex = 5;
            this.hdfKK_StandortID.Tag = "KK_StandortID";
            this.hdfKK_StandortID.Wert = null;
            this.hdfKK_StandortID.WertID = null;
            this.hdfKK_StandortID.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            // 
            // gbBuchungen
            // 
            this.gbBuchungen.Controls.Add(this.hdfBU_Preisausgabe);
            this.gbBuchungen.Controls.Add(this.hdfBU_BuchungsartID);
            this.gbBuchungen.Controls.Add(this.hdfBU_FirmenNummer_Laenge);
            this.gbBuchungen.Controls.Add(this.hdfBU_PrintPreview);
            this.gbBuchungen.Location = new System.Drawing.Point(3, 575);
            this.gbBuchungen.Name = "gbBuchungen";
            this.gbBuchungen.Size = new System.Drawing.Size(811, 83);
            this.gbBuchungen.TabIndex = 8;
            this.gbBuchungen.TabStop = false;
            this.gbBuchungen.Text = "Buchungen";
            // 
            // hdfBU_Preisausgabe
            // 
            this.hdfBU_Preisausgabe.Anzahl_Zeilen = 1;
            this.hdfBU_Preisausgabe.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfBU_Preisausgabe.AuswahlBoxSQL = null;
            this.hdfBU_Preisausgabe.AuswahlBoxSQLSpalteID = null;
            this.hdfBU_Preisausgabe.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfBU_Preisausgabe.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfBU_Preisausgabe.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.hdfBU_Preisausgabe.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfBU_Preisausgabe.Berechtigt = true;
            this.hdfBU_Preisausgabe.Bezeichnung = "Preisausgabe";
            this.hdfBU_Preisausgabe.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfBU_Preisausgabe.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfBU_Preisausgabe.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfBU_Preisausgabe.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfBU_Preisausgabe.DatenTyp = "BIT";
            this.hdfBU_Preisausgabe.Default = null;
            this.hdfBU_Preisausgabe.Editierbar = true;
            this.hdfBU_Preisausgabe.FeldDefinitionID = 0;
            this.hdfBU_Preisausgabe.Location = new System.Drawing.Point(417, 49);
            this.hdfBU_Preisausgabe.Maskiert = false;
            this.hdfBU_Preisausgabe.MaximaleBreite = false;
            this.hdfBU_Preisausgabe.MaxLength = 450;
            this.hdfBU_Preisausgabe.Name = "hdfBU_Preisausgabe";
            this.hdfBU_Preisausgabe.Pflichtfeld = false;
            this.hdfBU_Preisausgabe.Regel = null;
            this.hdfBU_Preisausgabe.RegelToolTip = null;
            this.hdfBU_Preisausgabe.Sichtbar = true;
            this.hdfBU_Preisausgabe.Size = new System.Drawing.Size(392, 24);
            this.hdfBU_Preisausgabe.Spaltenname = "";
            this.hdfBU_Preisausgabe.TabIndex = 16;
            this.hdfBU_Preisausgabe.Tag = "BU_Preisausgabe";
            this.hdfBU_Preisausgabe.Wert = null;
            this.hdfBU_Preisausgabe.WertID = null;
            this.hdfBU_Preisausgabe.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            // 
            // hdfBU_BuchungsartID
            // 
            this.hdfBU_BuchungsartID.Anzahl_Zeilen = 1;
            this.hdfBU_BuchungsartID.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfBU_BuchungsartID.AuswahlBoxSQL = "Select ID,Buchungstyp from bTBL_BUCHUNGSTYPEN";
            this.hdfBU_BuchungsartID.AuswahlBoxSQLSpalteID = "ID";
            this.hdfBU_BuchungsartID.AuswahlBoxSQLSpaltenVisible = new string[] {
        "Buchungstyp"};
            this.hdfBU_BuchungsartID.AuswahlBoxSQLSpalteVALUE = "Buchungstyp";
            this.hdfBU_BuchungsartID.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Liste;
            this.hdfBU_BuchungsartID.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfBU_BuchungsartID.Berechtigt = true;
            this.hdfBU_BuchungsartID.Bezeichnung = "Standard Buchungsart";
            this.hdfBU_BuchungsartID.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfBU_BuchungsartID.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfBU_BuchungsartID.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfBU_BuchungsartID.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfBU_BuchungsartID.DatenTyp = "INTEGER";
            this.hdfBU_BuchungsartID.Default = null;
            this.hdfBU_BuchungsartID.Editierbar = false;
            this.hdfBU_BuchungsartID.FeldDefinitionID = 0;
            this.hdfBU_BuchungsartID.Location = new System.Drawing.Point(417, 19);
            this.hdfBU_BuchungsartID.Maskiert = false;
            this.hdfBU_BuchungsartID.MaximaleBreite = false;
            this.hdfBU_BuchungsartID.MaxLength = 450;
            this.hdfBU_BuchungsartID.Name = "hdfBU_BuchungsartID";
            this.hdfBU_BuchungsartID.Pflichtfeld = false;
            this.hdfBU_BuchungsartID.Regel = null;
            this.hdfBU_BuchungsartID.RegelToolTip = null;
            this.hdfBU_BuchungsartID.Sichtbar = true;
            this.hdfBU_BuchungsartID.Size = new System.Drawing.Size(392, 24);
            this.hdfBU_BuchungsartID.Spaltenname = "";
            this.hdfBU_BuchungsartID.TabIndex = 6;
            this.hdfBU_BuchungsartID.Tag = "BU_BuchungsartID";
            this.hdfBU_BuchungsartID.Wert = null;
            this.hdfBU_BuchungsartID.WertID = null;
            this.hdfBU_BuchungsartID.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            // 
            // hdfBU_FirmenNummer_Laenge
            // 
            this.hdfBU_FirmenNummer_Laenge.Anzahl_Zeilen = 1;
            this.hdfBU_FirmenNummer_Laenge.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfBU_FirmenNummer_Laenge.AuswahlBoxSQL = null;
            this.hdfBU_FirmenNummer_Laenge.AuswahlBoxSQLSpalteID = null;
            this.hdfBU_FirmenNummer_Laenge.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfBU_FirmenNummer_Laenge.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfBU_FirmenNummer_Laenge.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.hdfBU_FirmenNummer_Laenge.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfBU_FirmenNummer_Laenge.Berechtigt = true;
            this.hdfBU_FirmenNummer_Laenge.Bezeichnung = "Länge Firmennummer";
            this.hdfBU_FirmenNummer_Laenge.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfBU_FirmenNummer_Laenge.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfBU_FirmenNummer_Laenge.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfBU_FirmenNummer_Laenge.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfBU_FirmenNummer_Laenge.DatenTyp = "INTEGER";
            this.hdfBU_FirmenNummer_Laenge.Default = null;
            this.hdfBU_FirmenNummer_Laenge.Editierbar = true;
            this.hdfBU_FirmenNummer_Laenge.FeldDefinitionID = 0;
            this.hdfBU_FirmenNummer_Laenge.Location = new System.Drawing.Point(19, 49);
            this.hdfBU_FirmenNummer_Laenge.Maskiert = false;
            this.hdfBU_FirmenNummer_Laenge.MaximaleBreite = false;
            this.hdfBU_FirmenNummer_Laenge.MaxLength = 3;
            this.hdfBU_FirmenNummer_Laenge.Name = "hdfBU_FirmenNummer_Laenge";
            this.hdfBU_FirmenNummer_Laenge.Pflichtfeld = false;
            this.hdfBU_FirmenNummer_Laenge.Regel = null;
            this.hdfBU_FirmenNummer_Laenge.RegelToolTip = null;
            this.hdfBU_FirmenNummer_Laenge.Sichtbar = true;
            this.hdfBU_FirmenNummer_Laenge.Size = new System.Drawing.Size(392, 24);
            this.hdfBU_FirmenNummer_Laenge.Spaltenname = "";
            this.hdfBU_FirmenNummer_Laenge.TabIndex = 6;
            this.hdfBU_FirmenNummer_Laenge.Tag = "BU_FirmenNummer_Laenge";
            this.hdfBU_FirmenNummer_Laenge.Wert = null;
            this.hdfBU_FirmenNummer_Laenge.WertID = null;
            this.hdfBU_FirmenNummer_Laenge.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            // 
            // hdfBU_PrintPreview
            // 
            this.hdfBU_PrintPreview.Anzahl_Zeilen = 1;
            this.hdfBU_PrintPreview.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfBU_PrintPreview.AuswahlBoxSQL = null;
            this.hdfBU_PrintPreview.AuswahlBoxSQLSpalteID = null;
            this.hdfBU_PrintPreview.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfBU_PrintPreview.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfBU_PrintPreview.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.hdfBU_PrintPreview.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfBU_PrintPreview.Berechtigt = true;
            this.hdfBU_PrintPreview.Bezeichnung = "Druckvorschau";
            this.hdfBU_PrintPreview.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfBU_PrintPreview.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfBU_PrintPreview.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfBU_PrintPreview.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfBU_PrintPreview.DatenTyp = "BIT";
            this.hdfBU_PrintPreview.Default = null;
            this.hdfBU_PrintPreview.Editierbar = true;
            this.hdfBU_PrintPreview.FeldDefinitionID = 0;
            this.hdfBU_PrintPreview.Location = new System.Drawing.Point(19, 19);
            this.hdfBU_PrintPreview.Maskiert = false;
            this.hdfBU_PrintPreview.MaximaleBreite = false;
            this.hdfBU_PrintPreview.MaxLength = 450;
            this.hdfBU_PrintPreview.Name = "hdfBU_PrintPreview";
            this.hdfBU_PrintPreview.Pflichtfeld = false;
            this.hdfBU_PrintPreview.Regel = null;
            this.hdfBU_PrintPreview.RegelToolTip = null;
            this.hdfBU_PrintPreview.Sichtbar = true;
            this.hdfBU_PrintPreview.Size = new System.Drawing.Size(392, 24);
            this.hdfBU_PrintPreview.Spaltenname = "";
            this.hdfBU_PrintPreview.TabIndex = 15;
            this.hdfBU_PrintPreview.Tag = "BU_PrintPreview";
            this.hdfBU_PrintPreview.Wert = null;
            this.hdfBU_PrintPreview.WertID = null;
            this.hdfBU_PrintPreview.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            // 
            // gbBarcodeClient
            // 
            this.gbBarcodeClient.Controls.Add(this.btnSelectBC_StandortID);
            this.gbBarcodeClient.Controls.Add(this.hdfBC_StandortID);
            this.gbBarcodeClient.Controls.Add(this.hdfBC_EnableOpenInventar);
            this.gbBarcodeClient.Location = new System.Drawing.Point(3, 664);
            this.gbBarcodeClient.Name = "gbBarcodeClient";
            this.gbBarcodeClient.Size = new System.Drawing.Size(811, 76);
            this.gbBarcodeClient.TabIndex = 18;
            this.gbBarcodeClient.TabStop = false;
            this.gbBarcodeClient.Text = "BarcodeClient";
            // 
            // btnSelectBC_StandortID
            // 
            this.btnSelectBC_StandortID.BackColor = System.Drawing.Color.White;
            this.btnSelectBC_StandortID.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectBC_StandortID.ForeColor = System.Drawing.Color.Silver;
            this.btnSelectBC_StandortID.Image = global::ZenraVo.Properties.Resources.Selektion;
            this.btnSelectBC_StandortID.Location = new System.Drawing.Point(383, 48);
            this.btnSelectBC_StandortID.Name = "btnSelectBC_StandortID";
            this.btnSelectBC_StandortID.Size = new System.Drawing.Size(20, 20);
            this.btnSelectBC_StandortID.TabIndex = 19;
            this.btnSelectBC_StandortID.UseVisualStyleBackColor = false;
            this.btnSelectBC_StandortID.Click += new System.EventHandler(this.btnSelectBC_StandortID_Click);
            // 
            // hdfBC_StandortID
            // 
            this.hdfBC_StandortID.Anzahl_Zeilen = 1;
            this.hdfBC_StandortID.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfBC_StandortID.AuswahlBoxSQL = null;
            this.hdfBC_StandortID.AuswahlBoxSQLSpalteID = null;
            this.hdfBC_StandortID.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfBC_StandortID.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfBC_StandortID.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.hdfBC_StandortID.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfBC_StandortID.Berechtigt = true;
            this.hdfBC_StandortID.Bezeichnung = "Standort Entnahme";
            this.hdfBC_StandortID.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfBC_StandortID.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfBC_StandortID.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfBC_StandortID.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfBC_StandortID.DatenTyp = "INTEGER";
            this.hdfBC_StandortID.Default = null;
            this.hdfBC_StandortID.Editierbar = false;
            this.hdfBC_StandortID.FeldDefinitionID = 0;
            this.hdfBC_StandortID.Location = new System.Drawing.Point(19, 46);
            this.hdfBC_StandortID.Maskiert = false;
            this.hdfBC_StandortID.MaximaleBreite = false;
            this.hdfBC_StandortID.MaxLength = 5;
            this.hdfBC_StandortID.Name = "hdfBC_StandortID";
            this.hdfBC_StandortID.Pflichtfeld = false;
            this.hdfBC_StandortID.Regel = null;
            this.hdfBC_StandortID.RegelToolTip = null;
            this.hdfBC_StandortID.Sichtbar = true;
            this.hdfBC_StandortID.Size = new System.Drawing.Size(392, 24);
            this.hdfBC_StandortID.Spaltenname = "";
            this.hdfBC_StandortID.TabIndex = 18;
            this.hdfBC_StandortID.Tag = "BC_StandortID";
            this.hdfBC_StandortID.Wert = null;
            this.hdfBC_StandortID.WertID = null;
            this.hdfBC_StandortID.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            // 
            // hdfBC_EnableOpenInventar
            // 
            this.hdfBC_EnableOpenInventar.Anzahl_Zeilen = 1;
            this.hdfBC_EnableOpenInventar.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfBC_EnableOpenInventar.AuswahlBoxSQL = null;
            this.hdfBC_EnableOpenInventar.AuswahlBoxSQLSpalteID = null;
            this.hdfBC_EnableOpenInventar.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfBC_EnableOpenInventar.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfBC_EnableOpenInventar.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.hdfBC_EnableOpenInventar.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfBC_EnableOpenInventar.Berechtigt = true;
            this.hdfBC_EnableOpenInventar.Bezeichnung = "Inventar öffnen erlauben";
            this.hdfBC_EnableOpenInventar.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfBC_EnableOpenInventar.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfBC_EnableOpenInventar.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfBC_EnableOpenInventar.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfBC_EnableOpenInventar.DatenTyp = "BIT";
            this.hdfBC_EnableOpenInventar.Default = null;
            this.hdfBC_EnableOpenInventar.Editierbar = true;
            this.hdfBC_EnableOpenInventar.FeldDefinitionID = 0;
            this.hdfBC_EnableOpenInventar.Location = new System.Drawing.Point(19, 19);
            this.hdfBC_EnableOpenInventar.Maskiert = false;
            this.hdfBC_EnableOpenInventar.MaximaleBreite = false;
            this.hdfBC_EnableOpenInventar.MaxLength = 450;
            this.hdfBC_EnableOpenInventar.Name = "hdfBC_EnableOpenInventar";
            this.hdfBC_EnableOpenInventar.Pflichtfeld = false;
            this.hdfBC_EnableOpenInventar.Regel = null;
            this.hdfBC_EnableOpenInventar.RegelToolTip = null;
            this.hdfBC_EnableOpenInventar.Sichtbar = true;
            this.hdfBC_EnableOpenInventar.Size = new System.Drawing.Size(392, 24);
            this.hdfBC_EnableOpenInventar.Spaltenname = "";
            this.hdfBC_EnableOpenInventar.TabIndex = 17;
            this.hdfBC_EnableOpenInventar.Tag = "BC_EnableOpenInventar";
            this.hdfBC_EnableOpenInventar.Wert = null;
            this.hdfBC_EnableOpenInventar.WertID = null;
            this.hdfBC_EnableOpenInventar.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            // 
            // gbWache
            // 
            this.gbWache.Controls.Add(this.hdfWA_FeldHeader7);
            this.gbWache.Controls.Add(this.hdfWA_FeldHeader6);
            this.gbWache.Controls.Add(this.hdfWA_FeldHeader5);
            this.gbWache.Controls.Add(this.hdfWA_FeldHeader4);
            this.gbWache.Controls.Add(this.hdfWA_FeldHeader3);
            this.gbWache.Controls.Add(this.hdfWA_FeldHeader2);
            this.gbWache.Controls.Add(this.hdfWA_FeldHeader1);
            this.gbWache.Controls.Add(this.hdfWA_FeldDefinitionIDWachabteilung);
            this.gbWache.Controls.Add(this.hdfWA_UseZenravoPersonal);
            this.gbWache.Location = new System.Drawing.Point(3, 746);
            this.gbWache.Name = "gbWache";
            this.gbWache.Size = new System.Drawing.Size(811, 183);
            this.gbWache.TabIndex = 9;
            this.gbWache.TabStop = false;
            this.gbWache.Text = "Wache";
            // 
            // hdfWA_FeldHeader7
            // 
            this.hdfWA_FeldHeader7.Anzahl_Zeilen = 1;
            this.hdfWA_FeldHeader7.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfWA_FeldHeader7.AuswahlBoxSQL = null;
            this.hdfWA_FeldHeader7.AuswahlBoxSQLSpalteID = null;
            this.hdfWA_FeldHeader7.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfWA_FeldHeader7.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfWA_FeldHeader7.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.hdfWA_FeldHeader7.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfWA_FeldHeader7.Berechtigt = true;
            this.hdfWA_FeldHeader7.Bezeichnung = "Bezeichnung Kopfbereich Feld 7";
            this.hdfWA_FeldHeader7.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfWA_FeldHeader7.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfWA_FeldHeader7.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfWA_FeldHeader7.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfWA_FeldHeader7.DatenTyp = "INTEGER";
            this.hdfWA_FeldHeader7.Default = null;
            this.hdfWA_FeldHeader7.Editierbar = true;
            this.hdfWA_FeldHeader7.FeldDefinitionID = 0;
            this.hdfWA_FeldHeader7.Location = new System.Drawing.Point(19, 148);
            this.hdfWA_FeldHeader7.Maskiert = false;
            this.hdfWA_FeldHeader7.MaximaleBreite = false;
            this.hdfWA_FeldHeader7.MaxLength = 150;
            this.hdfWA_FeldHeader7.Name = "hdfWA_FeldHeader7";
            this.hdfWA_FeldHeader7.Pflichtfeld = false;
            this.hdfWA_FeldHeader7.Regel = null;
            this.hdfWA_FeldHeader7.RegelToolTip = null;
            this.hdfWA_FeldHeader7.Sichtbar = true;
            this.hdfWA_FeldHeader7.Size = new System.Drawing.Size(392, 24);
            this.hdfWA_FeldHeader7.Spaltenname = "";
            this.hdfWA_FeldHeader7.TabIndex = 24;
            this.hdfWA_FeldHeader7.Tag = "WA_HeaderFeldBezeichnung7";
            this.hdfWA_FeldHeader7.Wert = null;
            this.hdfWA_FeldHeader7.WertID = null;
            this.hdfWA_FeldHeader7.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            // 
            // hdfWA_FeldHeader6
            // 
            this.hdfWA_FeldHeader6.Anzahl_Zeilen = 1;
            this.hdfWA_FeldHeader6.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfWA_FeldHeader6.AuswahlBoxSQL = null;
            this.hdfWA_FeldHeader6.AuswahlBoxSQLSpalteID = null;
            this.hdfWA_FeldHeader6.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfWA_FeldHeader6.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfWA_FeldHeader6.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.hdfWA_FeldHeader6.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfWA_FeldHeader6.Berechtigt = true;
            this.hdfWA_FeldHeader6.Bezeichnung = "Bezeichnung Kopfbereich Feld 6";
            this.hdfWA_FeldHeader6.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfWA_FeldHeader6.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfWA_FeldHeader6.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfWA_FeldHeader6.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfWA_FeldHeader6.DatenTyp = "INTEGER";
            this.hdfWA_FeldHeader6.Default = null;
            this.hdfWA_FeldHeader6.Editierbar = true;
            this.hdfWA_FeldHeader6.FeldDefinitionID = 0;
            this.hdfWA_FeldHeader6.Location = new System.Drawing.Point(417, 118);
            this.hdfWA_FeldHeader6.Maskiert = false;
            this.hdfWA_FeldHeader6.MaximaleBreite = false;
            this.hdfWA_FeldHeader6.MaxLength = 150;
            this.hdfWA_FeldHeader6.Name = "hdfWA_FeldHeader6";
            this.hdfWA_FeldHeader6.Pflichtfeld = false;
            this.hdfWA_FeldHeader6.Regel = null;
            this.hdfWA_FeldHeader6.RegelToolTip = null;
            this.hdfWA_FeldHeader6.Sichtbar = true;
            this.hdfWA_FeldHeader6.Size = new System.Drawing.Size(392, 24);
            this.hdfWA_FeldHeader6.Spaltenname = "";
            this.hdfWA_FeldHeader6.TabIndex = 23;
            this.hdfWA_FeldHeader6.Tag = "WA_HeaderFeldBezeichnung6";
            this.hdfWA_FeldHeader6.Wert = null;
            this.hdfWA_FeldHeader6.WertID = null;
            this.hdfWA_FeldHeader6.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            // 
            // hdfWA_FeldHeader5
            // 
            this.hdfWA_FeldHeader5.Anzahl_Zeilen = 1;
            this.hdfWA_FeldHeader5.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfWA_FeldHeader5.AuswahlBoxSQL = null;
            this.hdfWA_FeldHeader5.AuswahlBoxSQLSpalteID = null;
            this.hdfWA_FeldHeader5.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfWA_FeldHeader5.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfWA_FeldHeader5.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.hdfWA_FeldHeader5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfWA_FeldHeader5.Berechtigt = true;
            this.hdfWA_FeldHeader5.Bezeichnung = "Bezeichnung Kopfbereich Feld 5";
            this.hdfWA_FeldHeader5.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfWA_FeldHeader5.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfWA_FeldHeader5.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfWA_FeldHeader5.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfWA_FeldHeader5.DatenTyp = "INTEGER";
            this.hdfWA_FeldHeader5.Default = null;
            this.hdfWA_FeldHeader5.Editierbar = true;
            this.hdfWA_FeldHeader5.FeldDefinitionID = 0;
            this.hdfWA_FeldHeader5.Location = new System.Drawing.Point(19, 118);
            this.hdfWA_FeldHeader5.Maskiert = false;
            this.hdfWA_FeldHeader5.MaximaleBreite = false;
            this.hdfWA_FeldHeader5.MaxLength = 150;
            this.hdfWA_FeldHeader5.Name = "hdfWA_FeldHeader5";
            this.hdfWA_FeldHeader5.Pflichtfeld = false;
            this.hdfWA_FeldHeader5.Regel = null;
            this.hdfWA_FeldHeader5.RegelToolTip = null;
            this.hdfWA_FeldHeader5.Sichtbar = true;
            this.hdfWA_FeldHeader5.Size = new System.Drawing.Size(392, 24);
            this.hdfWA_FeldHeader5.Spaltenname = "";
            this.hdfWA_FeldHeader5.TabIndex = 22;
            this.hdfWA_FeldHeader5.Tag = "WA_HeaderFeldBezeichnung5";
            this.hdfWA_FeldHeader5.Wert = null;
            this.hdfWA_FeldHeader5.WertID = null;
            this.hdfWA_FeldHeader5.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            // 
            // hdfWA_FeldHeader4
            // 
            this.hdfWA_FeldHeader4.Anzahl_Zeilen = 1;
            this.hdfWA_FeldHeader4.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfWA_FeldHeader4.AuswahlBoxSQL = null;
            this.hdfWA_FeldHeader4.AuswahlBoxSQLSpalteID = null;
            this.hdfWA_FeldHeader4.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfWA_FeldHeader4.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfWA_FeldHeader4.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.hdfWA_FeldHeader4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfWA_FeldHeader4.Berechtigt = true;
            this.hdfWA_FeldHeader4.Bezeichnung = "Bezeichnung Kopfbereich Feld 4";
            this.hdfWA_FeldHeader4.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfWA_FeldHeader4.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfWA_FeldHeader4.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfWA_FeldHeader4.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfWA_FeldHeader4.DatenTyp = "INTEGER";
            this.hdfWA_FeldHeader4.Default = null;
            this.hdfWA_FeldHeader4.Editierbar = true;
            this.hdfWA_FeldHeader4.FeldDefinitionID = 0;
            this.hdfWA_FeldHeader4.Location = new System.Drawing.Point(417, 88);
            this.hdfWA_FeldHeader4.Maskiert = false;
            this.hdfWA_FeldHeader4.MaximaleBreite = false;
            this.hdfWA_FeldHeader4.MaxLength = 150;
            this.hdfWA_FeldHeader4.Name = "hdfWA_FeldHeader4";
            this.hdfWA_FeldHeader4.Pflichtfeld = false;
            this.hdfWA_FeldHeader4.Regel = null;
            this.hdfWA_FeldHeader4.RegelToolTip = null;
            this.hdfWA_FeldHeader4.Sichtbar = true;
            this.hdfWA_FeldHeader4.Size = new System.Drawing.Size(392, 24);
            this.hdfWA_FeldHeader4.Spaltenname = "";
            this.hdfWA_FeldHeader4.TabIndex = 21;
            this.hdfWA_FeldHeader4.Tag = "WA_HeaderFeldBezeichnung4";
            this.hdfWA_FeldHeader4.Wert = null;
            this.hdfWA_FeldHeader4.WertID = null;
            this.hdfWA_FeldHeader4.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            // 
            // hdfWA_FeldHeader3
            // 
            this.hdfWA_FeldHeader3.Anzahl_Zeilen = 1;
            this.hdfWA_FeldHeader3.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfWA_FeldHeader3.AuswahlBoxSQL = null;
            this.hdfWA_FeldHeader3.AuswahlBoxSQLSpalteID = null;
            this.hdfWA_FeldHeader3.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfWA_FeldHeader3.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfWA_FeldHeader3.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.hdfWA_FeldHeader3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfWA_FeldHeader3.Berechtigt = true;
            this.hdfWA_FeldHeader3.Bezeichnung = "Bezeichnung Kopfbereich Feld 3";
            this.hdfWA_FeldHeader3.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfWA_FeldHeader3.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfWA_FeldHeader3.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfWA_FeldHeader3.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfWA_FeldHeader3.DatenTyp = "INTEGER";
            this.hdfWA_FeldHeader3.Default = null;
            this.hdfWA_FeldHeader3.Editierbar = true;
            this.hdfWA_FeldHeader3.FeldDefinitionID = 0;
            this.hdfWA_FeldHeader3.Location = new System.Drawing.Point(19, 88);
            this.hdfWA_FeldHeader3.Maskiert = false;
            this.hdfWA_FeldHeader3.MaximaleBreite = false;
            this.hdfWA_FeldHeader3.MaxLength = 150;
            this.hdfWA_FeldHeader3.Name = "hdfWA_FeldHeader3";
            this.hdfWA_FeldHeader3.Pflichtfeld = false;
            this.hdfWA_FeldHeader3.Regel = null;
            this.hdfWA_FeldHeader3.RegelToolTip = null;
            this.hdfWA_FeldHeader3.Sichtbar = true;
            this.hdfWA_FeldHeader3.Size = new System.Drawing.Size(392, 24);
            this.hdfWA_FeldHeader3.Spaltenname = "";
            this.hdfWA_FeldHeader3.TabIndex = 20;
            this.hdfWA_FeldHeader3.Tag = "WA_HeaderFeldBezeichnung3";
            this.hdfWA_FeldHeader3.Wert = null;
            this.hdfWA_FeldHeader3.WertID = null;
            this.hdfWA_FeldHeader3.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            // 
            // hdfWA_FeldHeader2
            // 
            this.hdfWA_FeldHeader2.Anzahl_Zeilen = 1;
            this.hdfWA_FeldHeader2.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfWA_FeldHeader2.AuswahlBoxSQL = null;
            this.hdfWA_FeldHeader2.AuswahlBoxSQLSpalteID = null;
            this.hdfWA_FeldHeader2.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfWA_FeldHeader2.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfWA_FeldHeader2.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.hdfWA_FeldHeader2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfWA_FeldHeader2.Berechtigt = true;
            this.hdfWA_FeldHeader2.Bezeichnung = "Bezeichnung Kopfbereich Feld 2";
            this.hdfWA_FeldHeader2.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfWA_FeldHeader2.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfWA_FeldHeader2.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfWA_FeldHeader2.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfWA_FeldHeader2.DatenTyp = "INTEGER";
            this.hdfWA_FeldHeader2.Default = null;
            this.hdfWA_FeldHeader2.Editierbar = true;
            this.hdfWA_FeldHeader2.FeldDefinitionID = 0;
            this.hdfWA_FeldHeader2.Location = new System.Drawing.Point(417, 58);
            this.hdfWA_FeldHeader2.Maskiert = false;
            this.hdfWA_FeldHeader2.MaximaleBreite = false;
            this.hdfWA_FeldHeader2.MaxLength = 150;
            this.hdfWA_FeldHeader2.Name = "hdfWA_FeldHeader2";
            this.hdfWA_FeldHeader2.Pflichtfeld = false;
            this.hdfWA_FeldHeader2.Regel = null;
            this.hdfWA_FeldHeader2.RegelToolTip = null;
            this.hdfWA_FeldHeader2.Sichtbar = true;
            this.hdfWA_FeldHeader2.Size = new System.Drawing.Size(392, 24);
            this.hdfWA_FeldHeader2.Spaltenname = "";
            this.hdfWA_FeldHeader2.TabIndex = 19;
            this.hdfWA_FeldHeader2.Tag = "WA_HeaderFeldBezeichnung2";
            this.hdfWA_FeldHeader2.Wert = null;
            this.hdfWA_FeldHeader2.WertID = null;
            this.hdfWA_FeldHeader2.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            // 
            // hdfWA_FeldHeader1
            // 
            this.hdfWA_FeldHeader1.Anzahl_Zeilen = 1;
            this.hdfWA_FeldHeader1.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfWA_FeldHeader1.AuswahlBoxSQL = null;
            this.hdfWA_FeldHeader1.AuswahlBoxSQLSpalteID = null;
            this.hdfWA_FeldHeader1.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfWA_FeldHeader1.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfWA_FeldHeader1.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.hdfWA_FeldHeader1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfWA_FeldHeader1.Berechtigt = true;
            this.hdfWA_FeldHeader1.Bezeichnung = "Bezeichnung Kopfbereich Feld 1";
            this.hdfWA_FeldHeader1.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfWA_FeldHeader1.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfWA_FeldHeader1.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfWA_FeldHeader1.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfWA_FeldHeader1.DatenTyp = "INTEGER";
            this.hdfWA_FeldHeader1.Default = null;
            this.hdfWA_FeldHeader1.Editierbar = true;
            this.hdfWA_FeldHeader1.FeldDefinitionID = 0;
            this.hdfWA_FeldHeader1.Location = new System.Drawing.Point(19, 58);
            this.hdfWA_FeldHeader1.Maskiert = false;
            this.hdfWA_FeldHeader1.MaximaleBreite = false;
            this.hdfWA_FeldHeader1.MaxLength = 150;
            this.hdfWA_FeldHeader1.Name = "hdfWA_FeldHeader1";
            this.hdfWA_FeldHeader1.Pflichtfeld = false;
            this.hdfWA_FeldHeader1.Regel = null;
            this.hdfWA_FeldHeader1.RegelToolTip = null;
            this.hdfWA_FeldHeader1.Sichtbar = true;
            this.hdfWA_FeldHeader1.Size = new System.Drawing.Size(392, 24);
            this.hdfWA_FeldHeader1.Spaltenname = "";
            this.hdfWA_FeldHeader1.TabIndex = 18;
            this.hdfWA_FeldHeader1.Tag = "WA_HeaderFeldBezeichnung1";
            this.hdfWA_FeldHeader1.Wert = null;
            this.hdfWA_FeldHeader1.WertID = null;
            this.hdfWA_FeldHeader1.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            // 
            // hdfWA_FeldDefinitionIDWachabteilung
            // 
            this.hdfWA_FeldDefinitionIDWachabteilung.Anzahl_Zeilen = 1;
            this.hdfWA_FeldDefinitionIDWachabteilung.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfWA_FeldDefinitionIDWachabteilung.AuswahlBoxSQL = resources.GetString("hdfWA_FeldDefinitionIDWachabteilung.AuswahlBoxSQL");
            this.hdfWA_FeldDefinitionIDWachabteilung.AuswahlBoxSQLSpalteID = "ID";
            this.hdfWA_FeldDefinitionIDWachabteilung.AuswahlBoxSQLSpaltenVisible = new string[] {
        "Name"};
            this.hdfWA_FeldDefinitionIDWachabteilung.AuswahlBoxSQLSpalteVALUE = "Name";
            this.hdfWA_FeldDefinitionIDWachabteilung.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Liste;
            this.hdfWA_FeldDefinitionIDWachabteilung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfWA_FeldDefinitionIDWachabteilung.Berechtigt = true;
            this.hdfWA_FeldDefinitionIDWachabteilung.Bezeichnung = "Feld Wachabteilung";
            this.hdfWA_FeldDefinitionIDWachabteilung.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfWA_FeldDefinitionIDWachabteilung.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfWA_FeldDefinitionIDWachabteilung.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfWA_FeldDefinitionIDWachabteilung.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfWA_FeldDefinitionIDWachabteilung.DatenTyp = "INTEGER";
            this.hdfWA_FeldDefinitionIDWachabteilung.Default = null;
            this.hdfWA_FeldDefinitionIDWachabteilung.Editierbar = false;
            this.hdfWA_FeldDefinitionIDWachabteilung.FeldDefinitionID = 0;
            this.hdfWA_FeldDefinitionIDWachabteilung.Location = new System.Drawing.Point(417, 19);
            this.hdfWA_FeldDefinitionIDWachabteilung.Maskiert = false;
            this.hdfWA_FeldDefinitionIDWachabteilung.MaximaleBreite = false;
            this.hdfWA_FeldDefinitionIDWachabteilung.MaxLength = 450;
            this.hdfWA_FeldDefinitionIDWachabteilung.Name = "hdfWA_FeldDefinitionIDWachabteilung";
            this.hdfWA_FeldDefinitionIDWachabteilung.Pflichtfeld = false;
            this.hdfWA_FeldDefinitionIDWachabteilung.Regel = null;
            this.hdfWA_FeldDefinitionIDWachabteilung.RegelToolTip = null;
            this.hdfWA_FeldDefinitionIDWachabteilung.Sichtbar = true;
            this.hdfWA_FeldDefinitionIDWachabteilung.Size = new System.Drawing.Size(392, 24);
            this.hdfWA_FeldDefinitionIDWachabteilung.Spaltenname = "";
            this.hdfWA_FeldDefinitionIDWachabteilung.TabIndex = 17;
            this.hdfWA_FeldDefinitionIDWachabteilung.Tag = "WA_FeldDefinitionIDWachabteilung";
            this.hdfWA_FeldDefinitionIDWachabteilung.Wert = null;
            this.hdfWA_FeldDefinitionIDWachabteilung.WertID = null;
            this.hdfWA_FeldDefinitionIDWachabteilung.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            // 
            // hdfWA_UseZenravoPersonal
            // 
            this.hdfWA_UseZenravoPersonal.Anzahl_Zeilen = 1;
            this.hdfWA_UseZenravoPersonal.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfWA_UseZenravoPersonal.AuswahlBoxSQL = null;
            this.hdfWA_UseZenravoPersonal.AuswahlBoxSQLSpalteID = null;
            this.hdfWA_UseZenravoPersonal.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfWA_UseZenravoPersonal.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfWA_UseZenravoPersonal.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.hdfWA_UseZenravoPersonal.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfWA_UseZenravoPersonal.Berechtigt = true;
            this.hdfWA_UseZenravoPersonal.Bezeichnung = "Personal nutzen";
            this.hdfWA_UseZenravoPersonal.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfWA_UseZenravoPersonal.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfWA_UseZenravoPersonal.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfWA_UseZenravoPersonal.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfWA_UseZenravoPersonal.DatenTyp = "BIT";
            this.hdfWA_UseZenravoPersonal.Default = null;
            this.hdfWA_UseZenravoPersonal.Editierbar = true;
            this.hdfWA_UseZenravoPersonal.FeldDefinitionID = 0;
            this.hdfWA_UseZenravoPersonal.Location = new System.Drawing.Point(19, 19);
            this.hdfWA_UseZenravoPersonal.Maskiert = false;
            this.hdfWA_UseZenravoPersonal.MaximaleBreite = false;
            this.hdfWA_UseZenravoPersonal.MaxLength = 450;
            this.hdfWA_UseZenravoPersonal.Name = "hdfWA_UseZenravoPersonal";
            this.hdfWA_UseZenravoPersonal.Pflichtfeld = false;
            this.hdfWA_UseZenravoPersonal.Regel = null;
            this.hdfWA_UseZenravoPersonal.RegelToolTip = null;
            this.hdfWA_UseZenravoPersonal.Sichtbar = true;
            this.hdfWA_UseZenravoPersonal.Size = new System.Drawing.Size(392, 24);
            this.hdfWA_UseZenravoPersonal.Spaltenname = "";
            this.hdfWA_UseZenravoPersonal.TabIndex = 17;
            this.hdfWA_UseZenravoPersonal.Tag = "WA_UseZenravoPersonal";
            this.hdfWA_UseZenravoPersonal.Wert = null;
            this.hdfWA_UseZenravoPersonal.WertID = null;
            this.hdfWA_UseZenravoPersonal.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            // 
            // gbBarcodeDruckerei
            // 
            this.gbBarcodeDruckerei.Controls.Add(this.lnkDruckerBarcodeDruckerei);
            this.gbBarcodeDruckerei.Controls.Add(this.pbDeleteDruckerBarcodeDruckerei);
            this.gbBarcodeDruckerei.Controls.Add(this.label4);
            this.gbBarcodeDruckerei.Location = new System.Drawing.Point(3, 935);
            this.gbBarcodeDruckerei.Name = "gbBarcodeDruckerei";
            this.gbBarcodeDruckerei.Size = new System.Drawing.Size(811, 51);
            this.gbBarcodeDruckerei.TabIndex = 19;
            this.gbBarcodeDruckerei.TabStop = false;
            this.gbBarcodeDruckerei.Text = "BarcodeDruckerei";
            // 
            // lnkDruckerBarcodeDruckerei
            // 
            this.lnkDruckerBarcodeDruckerei.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lnkDruckerBarcodeDruckerei.LinkColor = System.Drawing.Color.Blue;
            this.lnkDruckerBarcodeDruckerei.Location = new System.Drawing.Point(202, 20);
            this.lnkDruckerBarcodeDruckerei.Name = "lnkDruckerBarcodeDruckerei";
            this.lnkDruckerBarcodeDruckerei.Size = new System.Drawing.Size(568, 17);
            this.lnkDruckerBarcodeDruckerei.TabIndex = 33;
            this.lnkDruckerBarcodeDruckerei.TabStop = true;
            this.lnkDruckerBarcodeDruckerei.Text = "bitte wählen";
            this.lnkDruckerBarcodeDruckerei.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDruckerBarcodeDruckerei_LinkClicked);
            // 
            // pbDeleteDruckerBarcodeDruckerei
            // 
            this.pbDeleteDruckerBarcodeDruckerei.Image = global::ZenraVo.Properties.Resources.GlobalDelete;
            this.pbDeleteDruckerBarcodeDruckerei.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbDeleteDruckerBarcodeDruckerei.Location = new System.Drawing.Point(176, 19);
            this.pbDeleteDruckerBarcodeDruckerei.Name = "pbDeleteDruckerBarcodeDruckerei";
            this.pbDeleteDruckerBarcodeDruckerei.Size = new System.Drawing.Size(20, 14);
            this.pbDeleteDruckerBarcodeDruckerei.TabIndex = 34;
            this.pbDeleteDruckerBarcodeDruckerei.TabStop = false;
            this.pbDeleteDruckerBarcodeDruckerei.Click += new System.EventHandler(this.pbDeleteDruckerBarcodeDruckerei_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(16, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(124, 21);
            this.label4.TabIndex = 32;
            this.label4.Text = "Drucker";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AllgemeineEinstellungen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.flwPanel);
            this.Controls.Add(this.toolStrip1);
            this.Name = "AllgemeineEinstellungen";
            this.Size = new System.Drawing.Size(837, 1055);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.gbZenravo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbClearAnwendungsfarbe)).EndInit();
            this.flwPanel.ResumeLayout(false);
            this.gbKleiderkammer.ResumeLayout(false);
            this.gbBuchungen.ResumeLayout(false);
            this.gbBarcodeClient.ResumeLayout(false);
            this.gbWache.ResumeLayout(false);
            this.gbBarcodeDruckerei.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbDeleteDruckerBarcodeDruckerei)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
