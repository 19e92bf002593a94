namespace TalviTec.Controls {
    public partial class ctrlDetails : WeifenLuo.WinFormsUI.Docking.DockContent, ZenraVo.ITF.IContentNotifier {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlDetails));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.schließenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gbInformationen = new System.Windows.Forms.GroupBox();
            this.gbErstannahme = new System.Windows.Forms.GroupBox();
            this.lblErstannahmeAmValue = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblErstannahmeVonValue = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.gbBearbeiter = new System.Windows.Forms.GroupBox();
            this.lblAngenommenAmValue = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblAngenommenVonValue = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblPersonalkostenValue = new System.Windows.Forms.Label();
            this.lblPersonalkosten = new System.Windows.Forms.Label();
            this.lblAbgeschlossenVon = new System.Windows.Forms.Label();
            this.lblAbgeschlossen = new System.Windows.Forms.Label();
            this.lblMaterialkosten = new System.Windows.Forms.Label();
            this.lblMaterialkostenValue = new System.Windows.Forms.Label();
            this.lblErstelltVon = new System.Windows.Forms.Label();
            this.lblErstellt = new System.Windows.Forms.Label();
            this.lblAbgeschlossenDatum = new System.Windows.Forms.Label();
            this.lblErstelltDatum = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblCaption = new System.Windows.Forms.LinkLabel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnHistorie = new System.Windows.Forms.ToolStripButton();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tsbClose = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsbtnAbschluss = new System.Windows.Forms.ToolStripButton();
            this.tsbtnKostenpflicht = new System.Windows.Forms.ToolStripButton();
            this.tsbtnKostenpflichtVerweigern = new System.Windows.Forms.ToolStripButton();
            this.tsbtn_Bericht = new System.Windows.Forms.ToolStripButton();
            this.tsbtnOpenInventar = new System.Windows.Forms.ToolStripButton();
            this.tsbtnAnnehmen = new System.Windows.Forms.ToolStripButton();
            this.tsbtnAblehnen = new System.Windows.Forms.ToolStripButton();
            this.tsddbtnBerichte = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsbtn_ArbeitsberichtDetail_Bericht = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.flpDaten = new System.Windows.Forms.FlowLayoutPanel();
            this.HFldInventarnummer4New = new ZenraVo.CTR.HuDatenfeldDyn();
            this.gbAnlage = new System.Windows.Forms.GroupBox();
            this.HFldBuchungsart = new ZenraVo.CTR.HuDatenfeldDyn();
            this.HFldDurchzufuehrenAm = new ZenraVo.CTR.HuDatenfeldDyn();
            this.HFldGemeldetVon = new ZenraVo.CTR.HuDatenfeldDyn();
            this.HFldDurchzufuehrenVon = new ZenraVo.CTR.HuDatenfeldDyn();
            this.HFldGemeldetAm = new ZenraVo.CTR.HuDatenfeldDyn();
            this.gbDurchfuehrung = new System.Windows.Forms.GroupBox();
            this.HFldDurchgefuehrtVon = new ZenraVo.CTR.HuDatenfeldDyn();
            this.HKFirma = new ZenraVo.CTR.HuDatenfeldKontakt();
            this.HFldDurchgefuehrtAm = new ZenraVo.CTR.HuDatenfeldDyn();
            this.Abschluss = new System.Windows.Forms.GroupBox();
            this.HFldAbgenommenVon = new ZenraVo.CTR.HuDatenfeldDyn();
            this.HFldAbgenommenAm = new ZenraVo.CTR.HuDatenfeldDyn();
            this.gbAllgemein = new System.Windows.Forms.GroupBox();
            this.HFldBuchungsnummer = new ZenraVo.CTR.HuDatenfeldDyn();
            this.HFldStatus = new ZenraVo.CTR.HuDatenfeldDyn();
            this.HFldArt = new ZenraVo.CTR.HuDatenfeldDyn();
            this.gbStoerungsfelder = new System.Windows.Forms.GroupBox();
            this.hdfExterneReferenz = new ZenraVo.CTR.HuDatenfeldDyn();
            this.HFldBerichtsstatus = new ZenraVo.CTR.HuDatenfeldDyn();
            this.HFldDringlichkeit = new ZenraVo.CTR.HuDatenfeldDyn();
            this.gbKostenpflicht = new System.Windows.Forms.GroupBox();
            this.HFldKommentar = new ZenraVo.CTR.HuDatenfeldDyn();
            this.HFldAnfahrt = new ZenraVo.CTR.HuDatenfeldDyn();
            this.HFldAbrechenbar = new ZenraVo.CTR.HuDatenfeldDyn();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.txtMaengelBericht = new System.Windows.Forms.TextBox();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.tslblTextvorlage = new System.Windows.Forms.ToolStripLabel();
            this.tscbTextvorlagen = new System.Windows.Forms.ToolStripComboBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.pbInfoPreis = new System.Windows.Forms.PictureBox();
            this.HuDlvVerbrauchsmaterial = new ZenraVo.CTR.ElnoNoListView();
            this.gbMaterialEdit = new System.Windows.Forms.GroupBox();
            this.flpMaterialEdit = new System.Windows.Forms.FlowLayoutPanel();
            this.chkMaterialLagermaterial = new System.Windows.Forms.CheckBox();
            this.HFldMaterialInventarnummer = new ZenraVo.CTR.HuDatenfeldDyn();
            this.HFldMaterialStandort = new ZenraVo.CTR.HuDatenfeldDyn();
            this.HFldMaterialArtikel = new ZenraVo.CTR.HuDatenfeldDyn();
            this.HFldMaterialPreis = new ZenraVo.CTR.HuDatenfeldDyn();
            this.HFldMaterialNotiz = new ZenraVo.CTR.HuDatenfeldDyn();
            this.HFldMaterialMengeneinheit = new ZenraVo.CTR.HuDatenfeldDyn();
            this.flpMaterialButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnMaterialSave = new System.Windows.Forms.Button();
            this.btnMaterialCancel = new System.Windows.Forms.Button();
            this.btnMaterialDelete = new System.Windows.Forms.Button();
            this.toolStrip4 = new System.Windows.Forms.ToolStrip();
            this.tsbtnMaterialHinzufuegen = new System.Windows.Forms.ToolStripButton();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.pbInfoStundensatz = new System.Windows.Forms.PictureBox();
            this.HuDlvArbeitszeiten = new ZenraVo.CTR.ElnoNoListView();
            this.gbZeitEdit = new System.Windows.Forms.GroupBox();
            this.flpZeitEdit = new System.Windows.Forms.FlowLayoutPanel();
            this.HFldZeitBeschreibung = new ZenraVo.CTR.HuDatenfeldDyn();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cbStart = new System.Windows.Forms.CheckBox();
            this.dtStartDate = new ZenraVo.CTR.DatetimePicker_Formated();
            this.label2 = new System.Windows.Forms.Label();
            this.dtStartTime = new ZenraVo.CTR.DatetimePicker_Formated();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbEnde = new System.Windows.Forms.CheckBox();
            this.dtEndeDate = new ZenraVo.CTR.DatetimePicker_Formated();
            this.label1 = new System.Windows.Forms.Label();
            this.dtEndeTime = new ZenraVo.CTR.DatetimePicker_Formated();
            this.huDatenfeldZeitDauer = new ZenraVo.CTR.HuDatenfeldZeitdauer();
            this.HFldZeitKosten = new ZenraVo.CTR.HuDatenfeldDyn();
            this.HFldZeitNotiz = new ZenraVo.CTR.HuDatenfeldDyn();
            this.HFldZeitAusgefuehrtVon = new ZenraVo.CTR.HuDatenfeldDyn();
            this.flpZeitButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnZeitSave = new System.Windows.Forms.Button();
            this.btnZeitCancel = new System.Windows.Forms.Button();
            this.btnZeitDelete = new System.Windows.Forms.Button();
            this.toolStrip5 = new System.Windows.Forms.ToolStrip();
            this.tsbtnArbeitszeitHinzufuegen = new System.Windows.Forms.ToolStripButton();
            this.tpBilder = new System.Windows.Forms.TabPage();
            this.flpnlFotos = new System.Windows.Forms.FlowLayoutPanel();
            this.toolStrip6 = new System.Windows.Forms.ToolStrip();
            this.tsbtnShowPhoto = new System.Windows.Forms.ToolStripButton();
            this.tsbtnAddFoto = new System.Windows.Forms.ToolStripButton();
            this.tsbtnDeleteFoto = new System.Windows.Forms.ToolStripButton();
            this.tpKommentare = new System.Windows.Forms.TabPage();
            this.flpKommentare = new System.Windows.Forms.FlowLayoutPanel();
            this.tsKommentare = new System.Windows.Forms.ToolStrip();
            this.tsbtnKommentarHinzufuegen = new System.Windows.Forms.ToolStripButton();
            this.tpInterneNotizen = new System.Windows.Forms.TabPage();
            this.flpNotizen = new System.Windows.Forms.FlowLayoutPanel();
            this.tsNotizen = new System.Windows.Forms.ToolStrip();
            this.tsbtnNotizHinzufuegen = new System.Windows.Forms.ToolStripButton();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.fotoÖffnenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFotoHinzufuegen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFotoEntfernen = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip4 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.HZFMaterialMenge = new ZenraVo.CTR.ctrlZahlfeld();
            this.contextMenuStrip1.SuspendLayout();
            this.gbInformationen.SuspendLayout();
            this.gbErstannahme.SuspendLayout();
            this.gbBearbeiter.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.flpDaten.SuspendLayout();
            this.gbAnlage.SuspendLayout();
            this.gbDurchfuehrung.SuspendLayout();
            this.Abschluss.SuspendLayout();
            this.gbAllgemein.SuspendLayout();
            this.gbStoerungsfelder.SuspendLayout();
            this.gbKostenpflicht.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbInfoPreis)).BeginInit();
            this.gbMaterialEdit.SuspendLayout();
            this.flpMaterialEdit.SuspendLayout();
            this.flpMaterialButtons.SuspendLayout();
            this.toolStrip4.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbInfoStundensatz)).BeginInit();
            this.gbZeitEdit.SuspendLayout();
            this.flpZeitEdit.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flpZeitButtons.SuspendLayout();
            this.toolStrip5.SuspendLayout();
            this.tpBilder.SuspendLayout();
            this.toolStrip6.SuspendLayout();
            this.tpKommentare.SuspendLayout();
            this.tsKommentare.SuspendLayout();
            this.tpInterneNotizen.SuspendLayout();
            this.tsNotizen.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.schließenToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(126, 26);
            // 
            // schließenToolStripMenuItem
            // 
            this.schließenToolStripMenuItem.Name = "schließenToolStripMenuItem";
            this.schließenToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.schließenToolStripMenuItem.Text = "Schließen";
            this.schließenToolStripMenuItem.Click += new System.EventHandler(this.schließenToolStripMenuItem_Click);
            // 
            // gbInformationen
            // 
            this.gbInformationen.Controls.Add(this.gbErstannahme);
            this.gbInformationen.Controls.Add(this.gbBearbeiter);
            this.gbInformationen.Controls.Add(this.lblPersonalkostenValue);
            this.gbInformationen.Controls.Add(this.lblPersonalkosten);
            this.gbInformationen.Controls.Add(this.lblAbgeschlossenVon);
            this.gbInformationen.Controls.Add(this.lblAbgeschlossen);
            this.gbInformationen.Controls.Add(this.lblMaterialkosten);
            this.gbInformationen.Controls.Add(this.lblMaterialkostenValue);
            this.gbInformationen.Controls.Add(this.lblErstelltVon);
            this.gbInformationen.Controls.Add(this.lblErstellt);
            this.gbInformationen.Controls.Add(this.lblAbgeschlossenDatum);
            this.gbInformationen.Controls.Add(this.lblErstelltDatum);
            this.gbInformationen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbInformationen.Location = new System.Drawing.Point(0, 0);
            this.gbInformationen.Name = "gbInformationen";
            this.gbInformationen.Size = new System.Drawing.Size(1252, 60);
            this.gbInformationen.TabIndex = 7;
            this.gbInformationen.TabStop = false;
            this.gbInformationen.Text = "Informationen";
            // 
            // gbErstannahme
            // 
            this.gbErstannahme.Controls.Add(this.lblErstannahmeAmValue);
            this.gbErstannahme.Controls.Add(this.label4);
            this.gbErstannahme.Controls.Add(this.lblErstannahmeVonValue);
            this.gbErstannahme.Controls.Add(this.label8);
            this.gbErstannahme.Location = new System.Drawing.Point(361, 8);
            this.gbErstannahme.Name = "gbErstannahme";
            this.gbErstannahme.Size = new System.Drawing.Size(307, 49);
            this.gbErstannahme.TabIndex = 19;
            this.gbErstannahme.TabStop = false;
            this.gbErstannahme.Text = "Erstannahme";
            this.gbErstannahme.Visible = false;
            // 
            // lblErstannahmeAmValue
            // 
            this.lblErstannahmeAmValue.AutoSize = true;
            this.lblErstannahmeAmValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblErstannahmeAmValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblErstannahmeAmValue.Location = new System.Drawing.Point(108, 30);
            this.lblErstannahmeAmValue.Name = "lblErstannahmeAmValue";
            this.lblErstannahmeAmValue.Size = new System.Drawing.Size(13, 13);
            this.lblErstannahmeAmValue.TabIndex = 17;
            this.lblErstannahmeAmValue.Text = "--";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic);
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(6, 30);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(92, 13);
            this.label4.TabIndex = 17;
            this.label4.Text = "Angenommen am:";
            // 
            // lblErstannahmeVonValue
            // 
            this.lblErstannahmeVonValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblErstannahmeVonValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblErstannahmeVonValue.Location = new System.Drawing.Point(108, 16);
            this.lblErstannahmeVonValue.Name = "lblErstannahmeVonValue";
            this.lblErstannahmeVonValue.Size = new System.Drawing.Size(112, 13);
            this.lblErstannahmeVonValue.TabIndex = 16;
            this.lblErstannahmeVonValue.Text = "--";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic);
            this.label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label8.Location = new System.Drawing.Point(6, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(96, 13);
            this.label8.TabIndex = 16;
            this.label8.Text = "Angenommen von:";
            // 
            // gbBearbeiter
            // 
            this.gbBearbeiter.Controls.Add(this.lblAngenommenAmValue);
            this.gbBearbeiter.Controls.Add(this.label6);
            this.gbBearbeiter.Controls.Add(this.lblAngenommenVonValue);
            this.gbBearbeiter.Controls.Add(this.label5);
            this.gbBearbeiter.Location = new System.Drawing.Point(674, 8);
            this.gbBearbeiter.Name = "gbBearbeiter";
            this.gbBearbeiter.Size = new System.Drawing.Size(307, 49);
            this.gbBearbeiter.TabIndex = 18;
            this.gbBearbeiter.TabStop = false;
            this.gbBearbeiter.Text = "Bearbeiter";
            this.gbBearbeiter.Visible = false;
            // 
            // lblAngenommenAmValue
            // 
            this.lblAngenommenAmValue.AutoSize = true;
            this.lblAngenommenAmValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblAngenommenAmValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAngenommenAmValue.Location = new System.Drawing.Point(108, 30);
            this.lblAngenommenAmValue.Name = "lblAngenommenAmValue";
            this.lblAngenommenAmValue.Size = new System.Drawing.Size(13, 13);
            this.lblAngenommenAmValue.TabIndex = 17;
            this.lblAngenommenAmValue.Text = "--";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic);
            this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label6.Location = new System.Drawing.Point(6, 30);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(92, 13);
            this.label6.TabIndex = 17;
            this.label6.Text = "Angenommen am:";
            // 
            // lblAngenommenVonValue
            // 
            this.lblAngenommenVonValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblAngenommenVonValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAngenommenVonValue.Location = new System.Drawing.Point(108, 16);
            this.lblAngenommenVonValue.Name = "lblAngenommenVonValue";
            this.lblAngenommenVonValue.Size = new System.Drawing.Size(112, 13);
            this.lblAngenommenVonValue.TabIndex = 16;
            this.lblAngenommenVonValue.Text = "--";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic);
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(6, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(96, 13);
            this.label5.TabIndex = 16;
            this.label5.Text = "Angenommen von:";
            // 
            // lblPersonalkostenValue
            // 
            this.lblPersonalkostenValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPersonalkostenValue.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblPersonalkostenValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPersonalkostenValue.Location = new System.Drawing.Point(1127, 33);
            this.lblPersonalkostenValue.Name = "lblPersonalkostenValue";
            this.lblPersonalkostenValue.Size = new System.Drawing.Size(108, 19);
            this.lblPersonalkostenValue.TabIndex = 14;
            this.lblPersonalkostenValue.Text = "0,00 €";
            this.lblPersonalkostenValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPersonalkosten
            // 
            this.lblPersonalkosten.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPersonalkosten.AutoSize = true;
            this.lblPersonalkosten.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblPersonalkosten.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPersonalkosten.Location = new System.Drawing.Point(991, 33);
            this.lblPersonalkosten.Name = "lblPersonalkosten";
            this.lblPersonalkosten.Size = new System.Drawing.Size(135, 19);
            this.lblPersonalkosten.TabIndex = 13;
            this.lblPersonalkosten.Text = "Personalkosten:";
            // 
            // lblAbgeschlossenVon
            // 
            this.lblAbgeschlossenVon.AutoSize = true;
            this.lblAbgeschlossenVon.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblAbgeschlossenVon.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAbgeschlossenVon.Location = new System.Drawing.Point(223, 37);
            this.lblAbgeschlossenVon.Name = "lblAbgeschlossenVon";
            this.lblAbgeschlossenVon.Size = new System.Drawing.Size(13, 13);
            this.lblAbgeschlossenVon.TabIndex = 9;
            this.lblAbgeschlossenVon.Text = "--";
            // 
            // lblAbgeschlossen
            // 
            this.lblAbgeschlossen.AutoSize = true;
            this.lblAbgeschlossen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic);
            this.lblAbgeschlossen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAbgeschlossen.Location = new System.Drawing.Point(6, 36);
            this.lblAbgeschlossen.Name = "lblAbgeschlossen";
            this.lblAbgeschlossen.Size = new System.Drawing.Size(82, 13);
            this.lblAbgeschlossen.TabIndex = 6;
            this.lblAbgeschlossen.Text = "Abgeschlossen:";
            // 
            // lblMaterialkosten
            // 
            this.lblMaterialkosten.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMaterialkosten.AutoSize = true;
            this.lblMaterialkosten.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblMaterialkosten.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMaterialkosten.Location = new System.Drawing.Point(991, 15);
            this.lblMaterialkosten.Name = "lblMaterialkosten";
            this.lblMaterialkosten.Size = new System.Drawing.Size(126, 19);
            this.lblMaterialkosten.TabIndex = 11;
            this.lblMaterialkosten.Text = "Materialkosten:";
            // 
            // lblMaterialkostenValue
            // 
            this.lblMaterialkostenValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMaterialkostenValue.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblMaterialkostenValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMaterialkostenValue.Location = new System.Drawing.Point(1123, 15);
            this.lblMaterialkostenValue.Name = "lblMaterialkostenValue";
            this.lblMaterialkostenValue.Size = new System.Drawing.Size(112, 19);
            this.lblMaterialkostenValue.TabIndex = 12;
            this.lblMaterialkostenValue.Text = "0,00 €";
            this.lblMaterialkostenValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblErstelltVon
            // 
            this.lblErstelltVon.AutoSize = true;
            this.lblErstelltVon.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblErstelltVon.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblErstelltVon.Location = new System.Drawing.Point(223, 19);
            this.lblErstelltVon.Name = "lblErstelltVon";
            this.lblErstelltVon.Size = new System.Drawing.Size(13, 13);
            this.lblErstelltVon.TabIndex = 4;
            this.lblErstelltVon.Text = "--";
            // 
            // lblErstellt
            // 
            this.lblErstellt.AutoSize = true;
            this.lblErstellt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic);
            this.lblErstellt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblErstellt.Location = new System.Drawing.Point(6, 19);
            this.lblErstellt.Name = "lblErstellt";
            this.lblErstellt.Size = new System.Drawing.Size(41, 13);
            this.lblErstellt.TabIndex = 3;
            this.lblErstellt.Text = "Erstellt:";
            // 
            // lblAbgeschlossenDatum
            // 
            this.lblAbgeschlossenDatum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblAbgeschlossenDatum.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAbgeschlossenDatum.Location = new System.Drawing.Point(105, 37);
            this.lblAbgeschlossenDatum.Name = "lblAbgeschlossenDatum";
            this.lblAbgeschlossenDatum.Size = new System.Drawing.Size(112, 13);
            this.lblAbgeschlossenDatum.TabIndex = 10;
            this.lblAbgeschlossenDatum.Text = "--";
            // 
            // lblErstelltDatum
            // 
            this.lblErstelltDatum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblErstelltDatum.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblErstelltDatum.Location = new System.Drawing.Point(105, 19);
            this.lblErstelltDatum.Name = "lblErstelltDatum";
            this.lblErstelltDatum.Size = new System.Drawing.Size(112, 13);
            this.lblErstelltDatum.TabIndex = 8;
            this.lblErstelltDatum.Text = "--";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 1039);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1252, 22);
            this.statusStrip1.TabIndex = 12;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.gbInformationen);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 25);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1252, 60);
            this.pnlTop.TabIndex = 11;
            // 
            // lblCaption
            // 
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCaption.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblCaption.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblCaption.LinkColor = System.Drawing.SystemColors.ControlText;
            this.lblCaption.Location = new System.Drawing.Point(0, 85);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(1252, 30);
            this.lblCaption.TabIndex = 13;
            this.lblCaption.TabStop = true;
            this.lblCaption.Text = "Arbeitsbericht \'<ab_id>\' zu \'<inv_b>\' [InvNr: <inv_n>]";
            // Top left: Mono's LinkLabel clips its link text to where a top-left text stands (other
            // alignments and paddings show only a corner of the caption).
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblCaption.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
            this.lblCaption.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblCaption_LinkClicked);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnHistorie});
            this.toolStrip1.Location = new System.Drawing.Point(0, 115);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(4, 0, 1, 0);
            this.toolStrip1.Size = new System.Drawing.Size(1252, 25);
            this.toolStrip1.TabIndex = 32;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbtnHistorie
            // 
            this.tsbtnHistorie.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnHistorie.Image = global::TalviTec.Properties.Resources.GlobalEdit;
            this.tsbtnHistorie.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnHistorie.Name = "tsbtnHistorie";
            this.tsbtnHistorie.Size = new System.Drawing.Size(118, 22);
            this.tsbtnHistorie.Text = "Historie anzeigen";
            this.tsbtnHistorie.Click += new System.EventHandler(this.tsbtnHistorie_Click);
            // 
            // toolStrip2
            // 
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbClose,
            this.tsbSave,
            this.tsbtnAbschluss,
            this.tsbtnKostenpflicht,
            this.tsbtnKostenpflichtVerweigern,
            this.tsbtn_Bericht,
            this.tsbtnOpenInventar,
            this.tsbtnAnnehmen,
            this.tsbtnAblehnen,
            this.tsddbtnBerichte});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Padding = new System.Windows.Forms.Padding(4, 0, 1, 0);
            this.toolStrip2.Size = new System.Drawing.Size(1252, 25);
            this.toolStrip2.TabIndex = 34;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // tsbClose
            // 
            this.tsbClose.Image = global::TalviTec.Properties.Resources.GlobalDelete;
            this.tsbClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClose.Name = "tsbClose";
            this.tsbClose.Size = new System.Drawing.Size(78, 22);
            this.tsbClose.Text = "Schließen";
            this.tsbClose.Click += new System.EventHandler(this.tsbtnClose_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.Enabled = false;
            this.tsbSave.Image = global::TalviTec.Properties.Resources.Save;
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(79, 22);
            this.tsbSave.Text = "Speichern";
            this.tsbSave.Click += new System.EventHandler(this.tsbtnSave_Click);
            // 
            // tsbtnAbschluss
            // 
            this.tsbtnAbschluss.Enabled = false;
            this.tsbtnAbschluss.Image = global::TalviTec.Properties.Resources.OK;
            this.tsbtnAbschluss.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAbschluss.Name = "tsbtnAbschluss";
            this.tsbtnAbschluss.Size = new System.Drawing.Size(167, 22);
            this.tsbtnAbschluss.Text = "Arbeitsbericht abschließen";
            this.tsbtnAbschluss.Click += new System.EventHandler(this.tsbtnAbschluss_Click);
            // 
            // tsbtnKostenpflicht
            // 
            this.tsbtnKostenpflicht.Enabled = false;
            this.tsbtnKostenpflicht.Image = global::TalviTec.Properties.Resources.OK;
            this.tsbtnKostenpflicht.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnKostenpflicht.Name = "tsbtnKostenpflicht";
            this.tsbtnKostenpflicht.Size = new System.Drawing.Size(155, 22);
            this.tsbtnKostenpflicht.Text = "Kostenpflicht bestätigen";
            this.tsbtnKostenpflicht.Visible = false;
            this.tsbtnKostenpflicht.Click += new System.EventHandler(this.tsbtnKostenpflicht_Click);
            // 
            // tsbtnKostenpflichtVerweigern
            // 
            this.tsbtnKostenpflichtVerweigern.Enabled = false;
            this.tsbtnKostenpflichtVerweigern.Image = global::TalviTec.Properties.Resources.GlobalDelete;
            this.tsbtnKostenpflichtVerweigern.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnKostenpflichtVerweigern.Name = "tsbtnKostenpflichtVerweigern";
            this.tsbtnKostenpflichtVerweigern.Size = new System.Drawing.Size(158, 22);
            this.tsbtnKostenpflichtVerweigern.Text = "Kostenpflicht verweigern";
            this.tsbtnKostenpflichtVerweigern.Visible = false;
            this.tsbtnKostenpflichtVerweigern.Click += new System.EventHandler(this.tsbtnKostenpflichtVerweigern_Click);
            // 
            // tsbtn_Bericht
            // 
            this.tsbtn_Bericht.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtn_Bericht.Enabled = false;
            this.tsbtn_Bericht.Image = global::TalviTec.Properties.Resources.GlobalPrint;
            this.tsbtn_Bericht.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtn_Bericht.Name = "tsbtn_Bericht";
            this.tsbtn_Bericht.Size = new System.Drawing.Size(64, 22);
            this.tsbtn_Bericht.Text = "Bericht";
            this.tsbtn_Bericht.Visible = false;
            this.tsbtn_Bericht.Click += new System.EventHandler(this.tsbtn_Bericht_Click);
            // 
            // tsbtnOpenInventar
            // 
            this.tsbtnOpenInventar.Image = global::TalviTec.Properties.Resources.edit;
            this.tsbtnOpenInventar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnOpenInventar.Name = "tsbtnOpenInventar";
            this.tsbtnOpenInventar.Size = new System.Drawing.Size(108, 22);
            this.tsbtnOpenInventar.Text = "Inventar öffnen";
            this.tsbtnOpenInventar.Click += new System.EventHandler(this.tsbtnOpenInventar_Click);
            // 
            // tsbtnAnnehmen
            // 
            this.tsbtnAnnehmen.Enabled = false;
            this.tsbtnAnnehmen.Image = global::TalviTec.Properties.Resources.annehmen;
            this.tsbtnAnnehmen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAnnehmen.Name = "tsbtnAnnehmen";
            this.tsbtnAnnehmen.Size = new System.Drawing.Size(86, 22);
            this.tsbtnAnnehmen.Text = "Annehmen";
            this.tsbtnAnnehmen.Click += new System.EventHandler(this.tsbtnAnnehmen_Click);
            // 
            // tsbtnAblehnen
            // 
            this.tsbtnAblehnen.Image = global::TalviTec.Properties.Resources.ablehnen;
            this.tsbtnAblehnen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAblehnen.Name = "tsbtnAblehnen";
            this.tsbtnAblehnen.Size = new System.Drawing.Size(78, 22);
            this.tsbtnAblehnen.Text = "Ablehnen";
            this.tsbtnAblehnen.Visible = false;
            this.tsbtnAblehnen.Click += new System.EventHandler(this.tsbtnAblehnen_Click);
            // 
            // tsddbtnBerichte
            // 
            this.tsddbtnBerichte.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsddbtnBerichte.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtn_ArbeitsberichtDetail_Bericht});
            this.tsddbtnBerichte.Image = global::TalviTec.Properties.Resources.GlobalPrint;
            this.tsddbtnBerichte.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddbtnBerichte.Name = "tsddbtnBerichte";
            this.tsddbtnBerichte.Size = new System.Drawing.Size(79, 22);
            this.tsddbtnBerichte.Text = "Berichte";
            // 
            // tsbtn_ArbeitsberichtDetail_Bericht
            // 
            this.tsbtn_ArbeitsberichtDetail_Bericht.Name = "tsbtn_ArbeitsberichtDetail_Bericht";
            this.tsbtn_ArbeitsberichtDetail_Bericht.Size = new System.Drawing.Size(180, 22);
            this.tsbtn_ArbeitsberichtDetail_Bericht.Text = "Arbeitsbericht";
            this.tsbtn_ArbeitsberichtDetail_Bericht.Click += new System.EventHandler(this.tsbtn_Bericht_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.SystemColors.Window;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 140);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.flpDaten);
            this.splitContainer1.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainer1.Size = new System.Drawing.Size(1252, 899);
            this.splitContainer1.SplitterDistance = 450;
            this.splitContainer1.TabIndex = 33;
            // 
            // flpDaten
            // 
            this.flpDaten.AutoScroll = true;
            this.flpDaten.BackColor = System.Drawing.Color.WhiteSmoke;
            this.flpDaten.Controls.Add(this.HFldInventarnummer4New);
            this.flpDaten.Controls.Add(this.gbAnlage);
            this.flpDaten.Controls.Add(this.gbDurchfuehrung);
            this.flpDaten.Controls.Add(this.Abschluss);
            this.flpDaten.Controls.Add(this.gbAllgemein);
            this.flpDaten.Controls.Add(this.gbStoerungsfelder);
            this.flpDaten.Controls.Add(this.gbKostenpflicht);
            this.flpDaten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpDaten.Location = new System.Drawing.Point(0, 0);
            this.flpDaten.Name = "flpDaten";
            this.flpDaten.Padding = new System.Windows.Forms.Padding(30, 10, 30, 30);
            this.flpDaten.Size = new System.Drawing.Size(450, 899);
            this.flpDaten.TabIndex = 30;
            // 
            // HFldInventarnummer4New
            // 
            this.HFldInventarnummer4New.Anzahl_Zeilen = 1;
            this.HFldInventarnummer4New.AuswahlBoxSize = new System.Drawing.Size(300, 700);
            this.HFldInventarnummer4New.AuswahlBoxSQL = resources.GetString("HFldInventarnummer4New.AuswahlBoxSQL");
            this.HFldInventarnummer4New.AuswahlBoxSQLSpalteID = "Inventarnummer";
            this.HFldInventarnummer4New.AuswahlBoxSQLSpaltenVisible = new string[] {
        "Inventarnummer",
        "Bezeichnung",
        "Anlagennummer"};
            this.HFldInventarnummer4New.AuswahlBoxSQLSpalteVALUE = "Inventarnummer";
            this.HFldInventarnummer4New.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.SQL;
            this.HFldInventarnummer4New.BackColor = System.Drawing.Color.WhiteSmoke;
            this.HFldInventarnummer4New.Berechtigt = true;
            this.HFldInventarnummer4New.Bezeichnung = "Inventarnummer eingeben";
            this.HFldInventarnummer4New.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.HFldInventarnummer4New.ColorPflichtfeld1 = System.Drawing.Color.WhiteSmoke;
            this.HFldInventarnummer4New.ColorPflichtfeld2 = System.Drawing.Color.WhiteSmoke;
            this.HFldInventarnummer4New.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.HFldInventarnummer4New.DatenTyp = "VARCHAR";
            this.HFldInventarnummer4New.Default = null;
            this.HFldInventarnummer4New.Editierbar = true;
            this.HFldInventarnummer4New.FeldDefinitionID = 0;
            this.HFldInventarnummer4New.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.HFldInventarnummer4New.Location = new System.Drawing.Point(33, 13);
            this.HFldInventarnummer4New.Maskiert = false;
            this.HFldInventarnummer4New.MaximaleBreite = false;
            this.HFldInventarnummer4New.MaxLength = 100;
            this.HFldInventarnummer4New.Name = "HFldInventarnummer4New";
            this.HFldInventarnummer4New.Pflichtfeld = true;
            this.HFldInventarnummer4New.Regel = null;
            this.HFldInventarnummer4New.RegelToolTip = null;
            this.HFldInventarnummer4New.Sichtbar = true;
            this.HFldInventarnummer4New.Size = new System.Drawing.Size(392, 24);
            this.HFldInventarnummer4New.Spaltenname = "";
            this.HFldInventarnummer4New.TabIndex = 22;
            this.HFldInventarnummer4New.Wert = null;
            this.HFldInventarnummer4New.WertID = null;
            this.HFldInventarnummer4New.Enterpressed += new ZenraVo.CTR.HuDatenfeldDyn.EnterPressed(this.HFldInventarnummer4New_Enterpressed);
            this.HFldInventarnummer4New.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.HFldInventarnummer4New_HasChanged_1);
            // 
            // gbAnlage
            // 
            this.gbAnlage.AutoSize = true;
            this.gbAnlage.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbAnlage.Controls.Add(this.HFldBuchungsart);
            this.gbAnlage.Controls.Add(this.HFldDurchzufuehrenAm);
            this.gbAnlage.Controls.Add(this.HFldGemeldetVon);
            this.gbAnlage.Controls.Add(this.HFldDurchzufuehrenVon);
            this.gbAnlage.Controls.Add(this.HFldGemeldetAm);
            this.gbAnlage.Location = new System.Drawing.Point(33, 43);
            this.gbAnlage.Name = "gbAnlage";
            this.gbAnlage.Size = new System.Drawing.Size(404, 182);
            this.gbAnlage.TabIndex = 3;
            this.gbAnlage.TabStop = false;
            this.gbAnlage.Text = "Anlage";
            // 
            // HFldBuchungsart
            // 
            this.HFldBuchungsart.Anzahl_Zeilen = 1;
            this.HFldBuchungsart.AuswahlBoxSize = new System.Drawing.Size(100, 100);
            this.HFldBuchungsart.AuswahlBoxSQL = "SELECT ID, Name FROM MOD_BUCHUNGSARTEN ORDER BY Name";
            this.HFldBuchungsart.AuswahlBoxSQLSpalteID = "ID";
            this.HFldBuchungsart.AuswahlBoxSQLSpaltenVisible = new string[] {
        "Name"};
            this.HFldBuchungsart.AuswahlBoxSQLSpalteVALUE = "Name";
            this.HFldBuchungsart.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.SQL;
            this.HFldBuchungsart.BackColor = System.Drawing.Color.WhiteSmoke;
            this.HFldBuchungsart.Berechtigt = true;
            this.HFldBuchungsart.Bezeichnung = "Buchungsart";
            this.HFldBuchungsart.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.HFldBuchungsart.ColorPflichtfeld1 = System.Drawing.Color.WhiteSmoke;
            this.HFldBuchungsart.ColorPflichtfeld2 = System.Drawing.Color.WhiteSmoke;
            this.HFldBuchungsart.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.HFldBuchungsart.DatenTyp = "VARCHAR";
            this.HFldBuchungsart.Default = null;
            this.HFldBuchungsart.Editierbar = false;
            this.HFldBuchungsart.FeldDefinitionID = 0;
            this.HFldBuchungsart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.HFldBuchungsart.Location = new System.Drawing.Point(6, 19);
            this.HFldBuchungsart.Maskiert = false;
            this.HFldBuchungsart.MaximaleBreite = false;
            this.HFldBuchungsart.MaxLength = 100;
            this.HFldBuchungsart.Name = "HFldBuchungsart";
            this.HFldBuchungsart.Pflichtfeld = true;
            this.HFldBuchungsart.Regel = null;
            this.HFldBuchungsart.RegelToolTip = null;
            this.HFldBuchungsart.Sichtbar = true;
            this.HFldBuchungsart.Size = new System.Drawing.Size(392, 24);
            this.HFldBuchungsart.Spaltenname = "";
            this.HFldBuchungsart.TabIndex = 1;
            this.HFldBuchungsart.Wert = null;
            this.HFldBuchungsart.WertID = null;
            this.HFldBuchungsart.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.HFldBuchungsart_HasChanged);
            // 
            // HFldDurchzufuehrenAm
            // 
            this.HFldDurchzufuehrenAm.Anzahl_Zeilen = 1;
            this.HFldDurchzufuehrenAm.AuswahlBoxSize = new System.Drawing.Size(100, 100);
            this.HFldDurchzufuehrenAm.AuswahlBoxSQL = "";
            this.HFldDurchzufuehrenAm.AuswahlBoxSQLSpalteID = "";
            this.HFldDurchzufuehrenAm.AuswahlBoxSQLSpaltenVisible = new string[0];
            this.HFldDurchzufuehrenAm.AuswahlBoxSQLSpalteVALUE = "";
            this.HFldDurchzufuehrenAm.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.SQL;
            this.HFldDurchzufuehrenAm.BackColor = System.Drawing.Color.WhiteSmoke;
            this.HFldDurchzufuehrenAm.Berechtigt = true;
            this.HFldDurchzufuehrenAm.Bezeichnung = "Durchzuführen am";
            this.HFldDurchzufuehrenAm.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.HFldDurchzufuehrenAm.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.HFldDurchzufuehrenAm.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.HFldDurchzufuehrenAm.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.HFldDurchzufuehrenAm.DatenTyp = "DATETIME";
            this.HFldDurchzufuehrenAm.Default = null;
            this.HFldDurchzufuehrenAm.Editierbar = true;
            this.HFldDurchzufuehrenAm.FeldDefinitionID = 0;
            this.HFldDurchzufuehrenAm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.HFldDurchzufuehrenAm.Location = new System.Drawing.Point(6, 139);
            this.HFldDurchzufuehrenAm.Maskiert = false;
            this.HFldDurchzufuehrenAm.MaximaleBreite = false;
            this.HFldDurchzufuehrenAm.MaxLength = 100;
            this.HFldDurchzufuehrenAm.Name = "HFldDurchzufuehrenAm";
            this.HFldDurchzufuehrenAm.Pflichtfeld = false;
            this.HFldDurchzufuehrenAm.Regel = null;
            this.HFldDurchzufuehrenAm.RegelToolTip = null;
            this.HFldDurchzufuehrenAm.Sichtbar = true;
            this.HFldDurchzufuehrenAm.Size = new System.Drawing.Size(392, 24);
            this.HFldDurchzufuehrenAm.Spaltenname = "";
            this.HFldDurchzufuehrenAm.TabIndex = 5;
            this.HFldDurchzufuehrenAm.Wert = null;
            this.HFldDurchzufuehrenAm.WertID = null;
            this.HFldDurchzufuehrenAm.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.HasChanged);
            // 
            // HFldGemeldetVon
            // 
            this.HFldGemeldetVon.Anzahl_Zeilen = 1;
            this.HFldGemeldetVon.AuswahlBoxSize = new System.Drawing.Size(100, 100);
            this.HFldGemeldetVon.AuswahlBoxSQL = "SELECT ID, (Nachname + \', \' +  Vorname) as Name FROM TBL_PERSONAL ORDER BY Nachname" +
    ", Vorname";
            this.HFldGemeldetVon.AuswahlBoxSQLSpalteID = "ID";
            this.HFldGemeldetVon.AuswahlBoxSQLSpaltenVisible = new string[] {
        "Name"};
            this.HFldGemeldetVon.AuswahlBoxSQLSpalteVALUE = "Name";
            this.HFldGemeldetVon.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.SQL;
            this.HFldGemeldetVon.BackColor = System.Drawing.Color.WhiteSmoke;
            this.HFldGemeldetVon.Berechtigt = true;
            this.HFldGemeldetVon.Bezeichnung = "Gemeldet von";
            this.HFldGemeldetVon.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.HFldGemeldetVon.ColorPflichtfeld1 = System.Drawing.Color.WhiteSmoke;
            this.HFldGemeldetVon.ColorPflichtfeld2 = System.Drawing.Color.WhiteSmoke;
            this.HFldGemeldetVon.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.HFldGemeldetVon.DatenTyp = "VARCHAR";
            this.HFldGemeldetVon.Default = null;
            this.HFldGemeldetVon.Editierbar = false;
            this.HFldGemeldetVon.FeldDefinitionID = 0;
            this.HFldGemeldetVon.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.HFldGemeldetVon.Location = new System.Drawing.Point(6, 49);
            this.HFldGemeldetVon.Maskiert = false;
            this.HFldGemeldetVon.MaximaleBreite = false;
            this.HFldGemeldetVon.MaxLength = 100;
            this.HFldGemeldetVon.Name = "HFldGemeldetVon";
            this.HFldGemeldetVon.Pflichtfeld = true;
            this.HFldGemeldetVon.Regel = null;
            this.HFldGemeldetVon.RegelToolTip = null;
            this.HFldGemeldetVon.Sichtbar = true;
            this.HFldGemeldetVon.Size = new System.Drawing.Size(392, 24);
            this.HFldGemeldetVon.Spaltenname = "";
            this.HFldGemeldetVon.TabIndex = 2;
            this.HFldGemeldetVon.Wert = null;
            this.HFldGemeldetVon.WertID = null;
            this.HFldGemeldetVon.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.HasChanged);
            // 
            // HFldDurchzufuehrenVon
            // 
            this.HFldDurchzufuehrenVon.Anzahl_Zeilen = 1;
            this.HFldDurchzufuehrenVon.AuswahlBoxSize = new System.Drawing.Size(100, 100);
            this.HFldDurchzufuehrenVon.AuswahlBoxSQL = "SELECT ID, (Nachname + \', \' +  Vorname) as Name FROM TBL_PERSONAL ORDER BY Nachname" +
    ", Vorname";
            this.HFldDurchzufuehrenVon.AuswahlBoxSQLSpalteID = "ID";
            this.HFldDurchzufuehrenVon.AuswahlBoxSQLSpaltenVisible = new string[] {
        "Name"};
            this.HFldDurchzufuehrenVon.AuswahlBoxSQLSpalteVALUE = "Name";
            this.HFldDurchzufuehrenVon.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.FORM;
            this.HFldDurchzufuehrenVon.BackColor = System.Drawing.Color.WhiteSmoke;
            this.HFldDurchzufuehrenVon.Berechtigt = true;
            this.HFldDurchzufuehrenVon.Bezeichnung = "Durchzuführen von";
            this.HFldDurchzufuehrenVon.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.HFldDurchzufuehrenVon.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.HFldDurchzufuehrenVon.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.HFldDurchzufuehrenVon.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.HFldDurchzufuehrenVon.DatenTyp = "VARCHAR";
            this.HFldDurchzufuehrenVon.Default = null;
            this.HFldDurchzufuehrenVon.Editierbar = false;
            this.HFldDurchzufuehrenVon.FeldDefinitionID = 0;
            this.HFldDurchzufuehrenVon.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.HFldDurchzufuehrenVon.Location = new System.Drawing.Point(6, 109);
            this.HFldDurchzufuehrenVon.Maskiert = false;
            this.HFldDurchzufuehrenVon.MaximaleBreite = false;
            this.HFldDurchzufuehrenVon.MaxLength = 100;
            this.HFldDurchzufuehrenVon.Name = "HFldDurchzufuehrenVon";
            this.HFldDurchzufuehrenVon.Pflichtfeld = false;
            this.HFldDurchzufuehrenVon.Regel = null;
            this.HFldDurchzufuehrenVon.RegelToolTip = null;
            this.HFldDurchzufuehrenVon.Sichtbar = true;
            this.HFldDurchzufuehrenVon.Size = new System.Drawing.Size(392, 24);
            this.HFldDurchzufuehrenVon.Spaltenname = "";
            this.HFldDurchzufuehrenVon.TabIndex = 4;
            this.HFldDurchzufuehrenVon.Wert = null;
            this.HFldDurchzufuehrenVon.WertID = null;
            this.HFldDurchzufuehrenVon.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.HasChanged);
            this.HFldDurchzufuehrenVon.AuswahlboxClicked += new ZenraVo.CTR.HuDatenfeldDyn.AuswahlboxClickedEventHandler(this.OpenDurchzufuehrenVonForm);
            // 
            // HFldGemeldetAm
            // 
            this.HFldGemeldetAm.Anzahl_Zeilen = 1;
            this.HFldGemeldetAm.AuswahlBoxSize = new System.Drawing.Size(100, 100);
            this.HFldGemeldetAm.AuswahlBoxSQL = "";
            this.HFldGemeldetAm.AuswahlBoxSQLSpalteID = "";
            this.HFldGemeldetAm.AuswahlBoxSQLSpaltenVisible = new string[0];
            this.HFldGemeldetAm.AuswahlBoxSQLSpalteVALUE = "";
            this.HFldGemeldetAm.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.SQL;
            this.HFldGemeldetAm.BackColor = System.Drawing.Color.WhiteSmoke;
            this.HFldGemeldetAm.Berechtigt = true;
            this.HFldGemeldetAm.Bezeichnung = "Gemeldet am";
            this.HFldGemeldetAm.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.HFldGemeldetAm.ColorPflichtfeld1 = System.Drawing.Color.FromArgb(192, 0, 0);
            this.HFldGemeldetAm.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(192, 0, 0);
            this.HFldGemeldetAm.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.HFldGemeldetAm.DatenTyp = "DATETIME";
            this.HFldGemeldetAm.Default = null;
            this.HFldGemeldetAm.Editierbar = true;
            this.HFldGemeldetAm.FeldDefinitionID = 0;
            this.HFldGemeldetAm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.HFldGemeldetAm.Location = new System.Drawing.Point(6, 79);
            this.HFldGemeldetAm.Maskiert = false;
            this.HFldGemeldetAm.MaximaleBreite = false;
            this.HFldGemeldetAm.MaxLength = 100;
            this.HFldGemeldetAm.Name = "HFldGemeldetAm";
            this.HFldGemeldetAm.Pflichtfeld = true;
            this.HFldGemeldetAm.Regel = null;
            this.HFldGemeldetAm.RegelToolTip = null;
            this.HFldGemeldetAm.Sichtbar = true;
            this.HFldGemeldetAm.Size = new System.Drawing.Size(392, 24);
            this.HFldGemeldetAm.Spaltenname = "";
            this.HFldGemeldetAm.TabIndex = 3;
            this.HFldGemeldetAm.Wert = null;
            this.HFldGemeldetAm.WertID = null;
            this.HFldGemeldetAm.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.HasChanged);
            // 
            // gbDurchfuehrung
            // 
            this.gbDurchfuehrung.AutoSize = true;
            this.gbDurchfuehrung.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbDurchfuehrung.Controls.Add(this.HFldDurchgefuehrtVon);
            this.gbDurchfuehrung.Controls.Add(this.HKFirma);
            this.gbDurchfuehrung.Controls.Add(this.HFldDurchgefuehrtAm);
            this.gbDurchfuehrung.Location = new System.Drawing.Point(33, 231);
            this.gbDurchfuehrung.Name = "gbDurchfuehrung";
            this.gbDurchfuehrung.Size = new System.Drawing.Size(404, 92);
            this.gbDurchfuehrung.TabIndex = 23;
            this.gbDurchfuehrung.TabStop = false;
            this.gbDurchfuehrung.Text = "Durchführung";
            // 
            // HFldDurchgefuehrtVon
            // 
            this.HFldDurchgefuehrtVon.Anzahl_Zeilen = 1;
            this.HFldDurchgefuehrtVon.AuswahlBoxSize = new System.Drawing.Size(100, 100);
            this.HFldDurchgefuehrtVon.AuswahlBoxSQL = "SELECT ID, (Nachname + \', \' +  Vorname) as Name FROM TBL_PERSONAL ORDER BY Nachname" +
    ", Vorname";
            this.HFldDurchgefuehrtVon.AuswahlBoxSQLSpalteID = "ID";
            this.HFldDurchgefuehrtVon.AuswahlBoxSQLSpaltenVisible = new string[] {
        "Name"};
            this.HFldDurchgefuehrtVon.AuswahlBoxSQLSpalteVALUE = "Name";
            this.HFldDurchgefuehrtVon.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.SQL;
            this.HFldDurchgefuehrtVon.BackColor = System.Drawing.Color.WhiteSmoke;
            this.HFldDurchgefuehrtVon.Berechtigt = true;
            this.HFldDurchgefuehrtVon.Bezeichnung = "Durchgeführt von";
            this.HFldDurchgefuehrtVon.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.HFldDurchgefuehrtVon.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.HFldDurchgefuehrtVon.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.HFldDurchgefuehrtVon.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.HFldDurchgefuehrtVon.DatenTyp = "VARCHAR";
            this.HFldDurchgefuehrtVon.Default = null;
            this.HFldDurchgefuehrtVon.Editierbar = false;
            this.HFldDurchgefuehrtVon.FeldDefinitionID = 0;
            this.HFldDurchgefuehrtVon.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.HFldDurchgefuehrtVon.Location = new System.Drawing.Point(6, 19);
            this.HFldDurchgefuehrtVon.Maskiert = false;
            this.HFldDurchgefuehrtVon.MaximaleBreite = false;
            this.HFldDurchgefuehrtVon.MaxLength = 100;
            this.HFldDurchgefuehrtVon.Name = "HFldDurchgefuehrtVon";
            this.HFldDurchgefuehrtVon.Pflichtfeld = false;
            this.HFldDurchgefuehrtVon.Regel = null;
            this.HFldDurchgefuehrtVon.RegelToolTip = null;
            this.HFldDurchgefuehrtVon.Sichtbar = true;
            this.HFldDurchgefuehrtVon.Size = new System.Drawing.Size(392, 24);
            this.HFldDurchgefuehrtVon.Spaltenname = "";
            this.HFldDurchgefuehrtVon.TabIndex = 6;
            this.HFldDurchgefuehrtVon.Wert = null;
            this.HFldDurchgefuehrtVon.WertID = null;
            this.HFldDurchgefuehrtVon.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.HFldDurchgefuehrtVon_HasChanged);
            // 
            // HKFirma
            // 
            this.HKFirma.BackColor = System.Drawing.Color.WhiteSmoke;
            this.HKFirma.Berechtigt = true;
            this.HKFirma.Bezeichnung = "Firma";
            this.HKFirma.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.HKFirma.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.HKFirma.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.HKFirma.Editierbar = false;
            this.HKFirma.FeldDefinitionID = 0;
            this.HKFirma.Kontakt = null;
            this.HKFirma.Location = new System.Drawing.Point(6, 19);
            this.HKFirma.ModulName = "TalviTec";
            this.HKFirma.Name = "HKFirma";
            this.HKFirma.Pflichtfeld = false;
            this.HKFirma.Sichtbar = true;
            this.HKFirma.Size = new System.Drawing.Size(392, 24);
            this.HKFirma.Stammdaten = null;
            this.HKFirma.TabIndex = 11;
            this.HKFirma.HasChanged += new ZenraVo.CTR.HuDatenfeldKontakt.HasChangedEventHandler(this.HasChanged);
            // 
            // HFldDurchgefuehrtAm
            // 
            this.HFldDurchgefuehrtAm.Anzahl_Zeilen = 1;
            this.HFldDurchgefuehrtAm.AuswahlBoxSize = new System.Drawing.Size(100, 100);
            this.HFldDurchgefuehrtAm.AuswahlBoxSQL = "";
            this.HFldDurchgefuehrtAm.AuswahlBoxSQLSpalteID = "";
            this.HFldDurchgefuehrtAm.AuswahlBoxSQLSpaltenVisible = new string[0];
            this.HFldDurchgefuehrtAm.AuswahlBoxSQLSpalteVALUE = "";
            this.HFldDurchgefuehrtAm.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.SQL;
            this.HFldDurchgefuehrtAm.BackColor = System.Drawing.Color.WhiteSmoke;
            this.HFldDurchgefuehrtAm.Berechtigt = true;
            this.HFldDurchgefuehrtAm.Bezeichnung = "Durchgeführt am";
            this.HFldDurchgefuehrtAm.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.HFldDurchgefuehrtAm.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.HFldDurchgefuehrtAm.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.HFldDurchgefuehrtAm.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.HFldDurchgefuehrtAm.DatenTyp = "DATETIME";
            this.HFldDurchgefuehrtAm.Default = null;
            this.HFldDurchgefuehrtAm.Editierbar = true;
            this.HFldDurchgefuehrtAm.FeldDefinitionID = 0;
            this.HFldDurchgefuehrtAm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.HFldDurchgefuehrtAm.Location = new System.Drawing.Point(6, 49);
            this.HFldDurchgefuehrtAm.Maskiert = false;
            this.HFldDurchgefuehrtAm.MaximaleBreite = false;
            this.HFldDurchgefuehrtAm.MaxLength = 100;
            this.HFldDurchgefuehrtAm.Name = "HFldDurchgefuehrtAm";
            this.HFldDurchgefuehrtAm.Pflichtfeld = false;
            this.HFldDurchgefuehrtAm.Regel = null;
            this.HFldDurchgefuehrtAm.RegelToolTip = null;
            this.HFldDurchgefuehrtAm.Sichtbar = true;
            this.HFldDurchgefuehrtAm.Size = new System.Drawing.Size(392, 24);
            this.HFldDurchgefuehrtAm.Spaltenname = "";
            this.HFldDurchgefuehrtAm.TabIndex = 7;
            this.HFldDurchgefuehrtAm.Wert = null;
            this.HFldDurchgefuehrtAm.WertID = null;
            this.HFldDurchgefuehrtAm.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.HasChanged);
            // 
            // Abschluss
            // 
            this.Abschluss.AutoSize = true;
            this.Abschluss.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Abschluss.Controls.Add(this.HFldAbgenommenVon);
            this.Abschluss.Controls.Add(this.HFldAbgenommenAm);
            this.Abschluss.Location = new System.Drawing.Point(33, 329);
            this.Abschluss.Name = "Abschluss";
            this.Abschluss.Size = new System.Drawing.Size(404, 93);
            this.Abschluss.TabIndex = 24;
            this.Abschluss.TabStop = false;
            this.Abschluss.Text = "Abschluss";
            // 
            // HFldAbgenommenVon
            // 
            this.HFldAbgenommenVon.Anzahl_Zeilen = 1;
            this.HFldAbgenommenVon.AuswahlBoxSize = new System.Drawing.Size(100, 100);
            this.HFldAbgenommenVon.AuswahlBoxSQL = "SELECT ID, (Nachname + \', \' +  Vorname) as Name FROM TBL_PERSONAL ORDER BY Nachname" +
    ", Vorname";
            this.HFldAbgenommenVon.AuswahlBoxSQLSpalteID = "ID";
            this.HFldAbgenommenVon.AuswahlBoxSQLSpaltenVisible = new string[] {
        "Name"};
            this.HFldAbgenommenVon.AuswahlBoxSQLSpalteVALUE = "Name";
            this.HFldAbgenommenVon.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.SQL;
            this.HFldAbgenommenVon.BackColor = System.Drawing.Color.WhiteSmoke;
            this.HFldAbgenommenVon.Berechtigt = true;
            this.HFldAbgenommenVon.Bezeichnung = "Abgenommen von";
            this.HFldAbgenommenVon.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.HFldAbgenommenVon.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.HFldAbgenommenVon.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.HFldAbgenommenVon.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.HFldAbgenommenVon.DatenTyp = "VARCHAR";
            this.HFldAbgenommenVon.Default = null;
            this.HFldAbgenommenVon.Editierbar = false;
            this.HFldAbgenommenVon.FeldDefinitionID = 0;
            this.HFldAbgenommenVon.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.HFldAbgenommenVon.Location = new System.Drawing.Point(6, 20);
            this.HFldAbgenommenVon.Maskiert = false;
            this.HFldAbgenommenVon.MaximaleBreite = false;
            this.HFldAbgenommenVon.MaxLength = 100;
            this.HFldAbgenommenVon.Name = "HFldAbgenommenVon";
            this.HFldAbgenommenVon.Pflichtfeld = false;
            this.HFldAbgenommenVon.Regel = null;
            this.HFldAbgenommenVon.RegelToolTip = null;
            this.HFldAbgenommenVon.Sichtbar = true;
            this.HFldAbgenommenVon.Size = new System.Drawing.Size(392, 24);
            this.HFldAbgenommenVon.Spaltenname = "";
            this.HFldAbgenommenVon.TabIndex = 9;
            this.HFldAbgenommenVon.Wert = null;
            this.HFldAbgenommenVon.WertID = null;
            this.HFldAbgenommenVon.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.HasChanged);
            // 
            // HFldAbgenommenAm
            // 
            this.HFldAbgenommenAm.Anzahl_Zeilen = 1;
            this.HFldAbgenommenAm.AuswahlBoxSize = new System.Drawing.Size(100, 100);
            this.HFldAbgenommenAm.AuswahlBoxSQL = "";
            this.HFldAbgenommenAm.AuswahlBoxSQLSpalteID = "";
            this.HFldAbgenommenAm.AuswahlBoxSQLSpaltenVisible = new string[0];
            this.HFldAbgenommenAm.AuswahlBoxSQLSpalteVALUE = "";
            this.HFldAbgenommenAm.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.SQL;
            this.HFldAbgenommenAm.BackColor = System.Drawing.Color.WhiteSmoke;
            this.HFldAbgenommenAm.Berechtigt = true;
            this.HFldAbgenommenAm.Bezeichnung = "Abgenommen am";
            this.HFldAbgenommenAm.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.HFldAbgenommenAm.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.HFldAbgenommenAm.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.HFldAbgenommenAm.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.HFldAbgenommenAm.DatenTyp = "DATETIME";
            this.HFldAbgenommenAm.Default = null;
            this.HFldAbgenommenAm.Editierbar = true;
            this.HFldAbgenommenAm.FeldDefinitionID = 0;
            this.HFldAbgenommenAm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.HFldAbgenommenAm.Location = new System.Drawing.Point(6, 50);
            this.HFldAbgenommenAm.Maskiert = false;
            this.HFldAbgenommenAm.MaximaleBreite = false;
            this.HFldAbgenommenAm.MaxLength = 100;
            this.HFldAbgenommenAm.Name = "HFldAbgenommenAm";
            this.HFldAbgenommenAm.Pflichtfeld = false;
            this.HFldAbgenommenAm.Regel = null;
            this.HFldAbgenommenAm.RegelToolTip = null;
            this.HFldAbgenommenAm.Sichtbar = true;
            this.HFldAbgenommenAm.Size = new System.Drawing.Size(392, 24);
            this.HFldAbgenommenAm.Spaltenname = "";
            this.HFldAbgenommenAm.TabIndex = 10;
            this.HFldAbgenommenAm.Wert = null;
            this.HFldAbgenommenAm.WertID = null;
            this.HFldAbgenommenAm.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.HasChanged);
            // 
            // gbAllgemein
            // 
            this.gbAllgemein.AutoSize = true;
            this.gbAllgemein.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbAllgemein.Controls.Add(this.HFldBuchungsnummer);
            this.gbAllgemein.Controls.Add(this.HFldStatus);
            this.gbAllgemein.Controls.Add(this.HFldArt);
            this.gbAllgemein.Location = new System.Drawing.Point(33, 428);
            this.gbAllgemein.Name = "gbAllgemein";
            this.gbAllgemein.Size = new System.Drawing.Size(404, 122);
            this.gbAllgemein.TabIndex = 2;
            this.gbAllgemein.TabStop = false;
            this.gbAllgemein.Text = "Allgemein";
            // 
            // HFldBuchungsnummer
            // 
            this.HFldBuchungsnummer.Anzahl_Zeilen = 1;
            this.HFldBuchungsnummer.AuswahlBoxSize = new System.Drawing.Size(100, 100);
            this.HFldBuchungsnummer.AuswahlBoxSQL = "SELECT DISTINCT Buchungsnummer FROM AB_HAUPTBUCHUNGEN GROUP BY Buchungsnummer";
            this.HFldBuchungsnummer.AuswahlBoxSQLSpalteID = "Buchungsnummer";
            this.HFldBuchungsnummer.AuswahlBoxSQLSpaltenVisible = new string[] {
        "Buchungsnummer"};
            this.HFldBuchungsnummer.AuswahlBoxSQLSpalteVALUE = "Buchungsnummer";
            this.HFldBuchungsnummer.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.SQL;
            this.HFldBuchungsnummer.BackColor = System.Drawing.Color.WhiteSmoke;
            this.HFldBuchungsnummer.Berechtigt = true;
            this.HFldBuchungsnummer.Bezeichnung = "Buchungsnummer";
            this.HFldBuchungsnummer.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.HFldBuchungsnummer.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.HFldBuchungsnummer.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.HFldBuchungsnummer.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.HFldBuchungsnummer.DatenTyp = "VARCHAR";
            this.HFldBuchungsnummer.Default = null;
            this.HFldBuchungsnummer.Editierbar = true;
            this.HFldBuchungsnummer.FeldDefinitionID = 0;
            this.HFldBuchungsnummer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.HFldBuchungsnummer.Location = new System.Drawing.Point(6, 19);
            this.HFldBuchungsnummer.Maskiert = false;
            this.HFldBuchungsnummer.MaximaleBreite = false;
            this.HFldBuchungsnummer.MaxLength = 100;
            this.HFldBuchungsnummer.Name = "HFldBuchungsnummer";
            this.HFldBuchungsnummer.Pflichtfeld = false;
            this.HFldBuchungsnummer.Regel = null;
            this.HFldBuchungsnummer.RegelToolTip = null;
            this.HFldBuchungsnummer.Sichtbar = true;
            this.HFldBuchungsnummer.Size = new System.Drawing.Size(392, 24);
            this.HFldBuchungsnummer.Spaltenname = "";
            this.HFldBuchungsnummer.TabIndex = 12;
            this.HFldBuchungsnummer.Wert = null;
            this.HFldBuchungsnummer.WertID = null;
            this.HFldBuchungsnummer.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.HasChanged);
            // 
            // HFldStatus
            // 
            this.HFldStatus.Anzahl_Zeilen = 1;
            this.HFldStatus.AuswahlBoxSize = new System.Drawing.Size(100, 100);
            this.HFldStatus.AuswahlBoxSQL = "SELECT DISTINCT Status FROM AB_HAUPTBUCHUNGEN GROUP BY Status";
            this.HFldStatus.AuswahlBoxSQLSpalteID = "Status";
            this.HFldStatus.AuswahlBoxSQLSpaltenVisible = new string[] {
        "Status"};
            this.HFldStatus.AuswahlBoxSQLSpalteVALUE = "Status";
            this.HFldStatus.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.SQL;
            this.HFldStatus.BackColor = System.Drawing.Color.WhiteSmoke;
            this.HFldStatus.Berechtigt = true;
            this.HFldStatus.Bezeichnung = "Status";
            this.HFldStatus.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.HFldStatus.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.HFldStatus.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.HFldStatus.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.HFldStatus.DatenTyp = "VARCHAR";
            this.HFldStatus.Default = null;
            this.HFldStatus.Editierbar = true;
            this.HFldStatus.FeldDefinitionID = 0;
            this.HFldStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.HFldStatus.Location = new System.Drawing.Point(6, 79);
            this.HFldStatus.Maskiert = false;
            this.HFldStatus.MaximaleBreite = false;
            this.HFldStatus.MaxLength = 100;
            this.HFldStatus.Name = "HFldStatus";
            this.HFldStatus.Pflichtfeld = false;
            this.HFldStatus.Regel = null;
            this.HFldStatus.RegelToolTip = null;
            this.HFldStatus.Sichtbar = true;
            this.HFldStatus.Size = new System.Drawing.Size(392, 24);
            this.HFldStatus.Spaltenname = "";
            this.HFldStatus.TabIndex = 14;
            this.HFldStatus.Wert = null;
            this.HFldStatus.WertID = null;
            this.HFldStatus.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.HasChanged);
            // 
            // HFldArt
            // 
            this.HFldArt.Anzahl_Zeilen = 1;
            this.HFldArt.AuswahlBoxSize = new System.Drawing.Size(100, 100);
            this.HFldArt.AuswahlBoxSQL = "SELECT DISTINCT Art FROM AB_HAUPTBUCHUNGEN GROUP BY Art";
            this.HFldArt.AuswahlBoxSQLSpalteID = "Art";
            this.HFldArt.AuswahlBoxSQLSpaltenVisible = new string[] {
        "Art"};
            this.HFldArt.AuswahlBoxSQLSpalteVALUE = "Art";
            this.HFldArt.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.SQL;
            this.HFldArt.BackColor = System.Drawing.Color.WhiteSmoke;
            this.HFldArt.Berechtigt = true;
            this.HFldArt.Bezeichnung = "Art";
            this.HFldArt.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.HFldArt.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.HFldArt.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.HFldArt.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.HFldArt.DatenTyp = "VARCHAR";
            this.HFldArt.Default = null;
            this.HFldArt.Editierbar = true;
            this.HFldArt.FeldDefinitionID = 0;
            this.HFldArt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.HFldArt.Location = new System.Drawing.Point(6, 49);
            this.HFldArt.Maskiert = false;
            this.HFldArt.MaximaleBreite = false;
            this.HFldArt.MaxLength = 100;
            this.HFldArt.Name = "HFldArt";
            this.HFldArt.Pflichtfeld = false;
            this.HFldArt.Regel = null;
            this.HFldArt.RegelToolTip = null;
            this.HFldArt.Sichtbar = true;
            this.HFldArt.Size = new System.Drawing.Size(392, 24);
            this.HFldArt.Spaltenname = "";
            this.HFldArt.TabIndex = 13;
            this.HFldArt.Wert = null;
            this.HFldArt.WertID = null;
            this.HFldArt.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.HasChanged);
            // 
            // gbStoerungsfelder
            // 
            this.gbStoerungsfelder.Controls.Add(this.hdfExterneReferenz);
            this.gbStoerungsfelder.Controls.Add(this.HFldBerichtsstatus);
            this.gbStoerungsfelder.Controls.Add(this.HFldDringlichkeit);
            this.gbStoerungsfelder.Location = new System.Drawing.Point(33, 556);
            this.gbStoerungsfelder.Name = "gbStoerungsfelder";
            this.gbStoerungsfelder.Size = new System.Drawing.Size(404, 111);
            this.gbStoerungsfelder.TabIndex = 3;
            this.gbStoerungsfelder.TabStop = false;
            this.gbStoerungsfelder.Text = "Störungsrelevant";
            this.gbStoerungsfelder.Visible = false;
            // 
            // hdfExterneReferenz
            // 
            this.hdfExterneReferenz.Anzahl_Zeilen = 1;
            this.hdfExterneReferenz.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfExterneReferenz.AuswahlBoxSQL = "";
            this.hdfExterneReferenz.AuswahlBoxSQLSpalteID = "";
            this.hdfExterneReferenz.AuswahlBoxSQLSpaltenVisible = new string[0];
            this.hdfExterneReferenz.AuswahlBoxSQLSpalteVALUE = "";
            this.hdfExterneReferenz.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.NICHT_VORHANDEN;
            this.hdfExterneReferenz.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfExterneReferenz.Berechtigt = true;
            this.hdfExterneReferenz.Bezeichnung = "Externe Referenz";
            this.hdfExterneReferenz.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfExterneReferenz.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.hdfExterneReferenz.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.hdfExterneReferenz.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfExterneReferenz.DatenTyp = "VARCHAR";
            this.hdfExterneReferenz.Default = null;
            this.hdfExterneReferenz.Editierbar = true;
            this.hdfExterneReferenz.FeldDefinitionID = 0;
            this.hdfExterneReferenz.Location = new System.Drawing.Point(7, 79);
            this.hdfExterneReferenz.Maskiert = false;
            this.hdfExterneReferenz.MaximaleBreite = false;
            this.hdfExterneReferenz.MaxLength = 450;
            this.hdfExterneReferenz.Name = "hdfExterneReferenz";
            this.hdfExterneReferenz.Pflichtfeld = false;
            this.hdfExterneReferenz.Regel = null;
            this.hdfExterneReferenz.RegelToolTip = null;
            this.hdfExterneReferenz.Sichtbar = true;
            this.hdfExterneReferenz.Size = new System.Drawing.Size(392, 24);
            this.hdfExterneReferenz.Spaltenname = "";
            this.hdfExterneReferenz.TabIndex = 26;
            this.hdfExterneReferenz.Wert = null;
            this.hdfExterneReferenz.WertID = null;
            this.hdfExterneReferenz.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.HasChanged);
            // 
            // HFldBerichtsstatus
            // 
            this.HFldBerichtsstatus.Anzahl_Zeilen = 1;
            this.HFldBerichtsstatus.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.HFldBerichtsstatus.AuswahlBoxSQL = "SELECT ID, Name FROM MOD_AB_BERICHTSSTATUS WHERE Systemstatus = \'Keiner\'";
            this.HFldBerichtsstatus.AuswahlBoxSQLSpalteID = "ID";
            this.HFldBerichtsstatus.AuswahlBoxSQLSpaltenVisible = new string[] {
        "Name"};
            this.HFldBerichtsstatus.AuswahlBoxSQLSpalteVALUE = "Name";
            this.HFldBerichtsstatus.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.SQL;
            this.HFldBerichtsstatus.BackColor = System.Drawing.Color.WhiteSmoke;
            this.HFldBerichtsstatus.Berechtigt = true;
            this.HFldBerichtsstatus.Bezeichnung = "Berichtsstatus";
            this.HFldBerichtsstatus.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.HFldBerichtsstatus.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.HFldBerichtsstatus.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.HFldBerichtsstatus.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.HFldBerichtsstatus.DatenTyp = "VARCHAR";
            this.HFldBerichtsstatus.Default = null;
            this.HFldBerichtsstatus.Editierbar = false;
            this.HFldBerichtsstatus.FeldDefinitionID = 0;
            this.HFldBerichtsstatus.Location = new System.Drawing.Point(7, 49);
            this.HFldBerichtsstatus.Maskiert = false;
            this.HFldBerichtsstatus.MaximaleBreite = false;
            this.HFldBerichtsstatus.MaxLength = 450;
            this.HFldBerichtsstatus.Name = "HFldBerichtsstatus";
            this.HFldBerichtsstatus.Pflichtfeld = false;
            this.HFldBerichtsstatus.Regel = null;
            this.HFldBerichtsstatus.RegelToolTip = null;
            this.HFldBerichtsstatus.Sichtbar = true;
            this.HFldBerichtsstatus.Size = new System.Drawing.Size(392, 24);
            this.HFldBerichtsstatus.Spaltenname = "";
            this.HFldBerichtsstatus.TabIndex = 25;
            this.HFldBerichtsstatus.Wert = null;
            this.HFldBerichtsstatus.WertID = null;
            this.HFldBerichtsstatus.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.HasChanged);
            // 
            // HFldDringlichkeit
            // 
            this.HFldDringlichkeit.Anzahl_Zeilen = 1;
            this.HFldDringlichkeit.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.HFldDringlichkeit.AuswahlBoxSQL = "SELECT ID, BEZEICHNUNG FROM MOD_AB_DRINGLICHKEITEN WHERE AKTIV = \'True\' ORDER BY Re" +
    "ihenfolge";
            this.HFldDringlichkeit.AuswahlBoxSQLSpalteID = "ID";
            this.HFldDringlichkeit.AuswahlBoxSQLSpaltenVisible = new string[] {
        "Bezeichnung"};
            this.HFldDringlichkeit.AuswahlBoxSQLSpalteVALUE = "Bezeichnung";
            this.HFldDringlichkeit.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.SQL;
            this.HFldDringlichkeit.BackColor = System.Drawing.Color.WhiteSmoke;
            this.HFldDringlichkeit.Berechtigt = true;
            this.HFldDringlichkeit.Bezeichnung = "Dringlichkeit";
            this.HFldDringlichkeit.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.HFldDringlichkeit.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.HFldDringlichkeit.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.HFldDringlichkeit.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.HFldDringlichkeit.DatenTyp = "VARCHAR";
            this.HFldDringlichkeit.Default = null;
            this.HFldDringlichkeit.Editierbar = false;
            this.HFldDringlichkeit.FeldDefinitionID = 0;
            this.HFldDringlichkeit.Location = new System.Drawing.Point(7, 19);
            this.HFldDringlichkeit.Maskiert = false;
            this.HFldDringlichkeit.MaximaleBreite = false;
            this.HFldDringlichkeit.MaxLength = 450;
            this.HFldDringlichkeit.Name = "HFldDringlichkeit";
            this.HFldDringlichkeit.Pflichtfeld = false;
            this.HFldDringlichkeit.Regel = null;
            this.HFldDringlichkeit.RegelToolTip = null;
            this.HFldDringlichkeit.Sichtbar = true;
            this.HFldDringlichkeit.Size = new System.Drawing.Size(392, 24);
            this.HFldDringlichkeit.Spaltenname = "";
            this.HFldDringlichkeit.TabIndex = 24;
            this.HFldDringlichkeit.Wert = null;
            this.HFldDringlichkeit.WertID = null;
            this.HFldDringlichkeit.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.HasChanged);
            // 
            // gbKostenpflicht
            // 
            this.gbKostenpflicht.Controls.Add(this.HFldKommentar);
            this.gbKostenpflicht.Controls.Add(this.HFldAnfahrt);
            this.gbKostenpflicht.Controls.Add(this.HFldAbrechenbar);
            this.gbKostenpflicht.Location = new System.Drawing.Point(33, 673);
            this.gbKostenpflicht.Name = "gbKostenpflicht";
            this.gbKostenpflicht.Size = new System.Drawing.Size(404, 205);
            this.gbKostenpflicht.TabIndex = 23;
            this.gbKostenpflicht.TabStop = false;
            this.gbKostenpflicht.Text = "Kostenpflichtig";
            this.gbKostenpflicht.Visible = false;
            // 
            // HFldKommentar
            // 
            this.HFldKommentar.Anzahl_Zeilen = 5;
            this.HFldKommentar.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.HFldKommentar.AuswahlBoxSQL = null;
            this.HFldKommentar.AuswahlBoxSQLSpalteID = null;
            this.HFldKommentar.AuswahlBoxSQLSpaltenVisible = null;
            this.HFldKommentar.AuswahlBoxSQLSpalteVALUE = null;
            this.HFldKommentar.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.NICHT_VORHANDEN;
            this.HFldKommentar.BackColor = System.Drawing.Color.WhiteSmoke;
            this.HFldKommentar.Berechtigt = true;
            this.HFldKommentar.Bezeichnung = "Kommentar";
            this.HFldKommentar.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.HFldKommentar.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.HFldKommentar.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.HFldKommentar.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.HFldKommentar.DatenTyp = "VARCHAR";
            this.HFldKommentar.Default = null;
            this.HFldKommentar.Editierbar = true;
            this.HFldKommentar.Enabled = false;
            this.HFldKommentar.FeldDefinitionID = 0;
            this.HFldKommentar.Location = new System.Drawing.Point(7, 81);
            this.HFldKommentar.Maskiert = false;
            this.HFldKommentar.MaximaleBreite = true;
            this.HFldKommentar.MaxLength = 450;
            this.HFldKommentar.Name = "HFldKommentar";
            this.HFldKommentar.Pflichtfeld = false;
            this.HFldKommentar.Regel = null;
            this.HFldKommentar.RegelToolTip = null;
            this.HFldKommentar.Sichtbar = true;
            this.HFldKommentar.Size = new System.Drawing.Size(384, 104);
            this.HFldKommentar.Spaltenname = "";
            this.HFldKommentar.TabIndex = 2;
            this.HFldKommentar.Wert = "\r\n\r\n\r\n\r\n";
            this.HFldKommentar.WertID = null;
            this.HFldKommentar.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.HasChanged);
            // 
            // HFldAnfahrt
            // 
            this.HFldAnfahrt.Anzahl_Zeilen = 1;
            this.HFldAnfahrt.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.HFldAnfahrt.AuswahlBoxSQL = null;
            this.HFldAnfahrt.AuswahlBoxSQLSpalteID = null;
            this.HFldAnfahrt.AuswahlBoxSQLSpaltenVisible = null;
            this.HFldAnfahrt.AuswahlBoxSQLSpalteVALUE = null;
            this.HFldAnfahrt.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.NICHT_VORHANDEN;
            this.HFldAnfahrt.BackColor = System.Drawing.Color.WhiteSmoke;
            this.HFldAnfahrt.Berechtigt = true;
            this.HFldAnfahrt.Bezeichnung = "Anfahrt berücksichtigen";
            this.HFldAnfahrt.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.HFldAnfahrt.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.HFldAnfahrt.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.HFldAnfahrt.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.HFldAnfahrt.DatenTyp = "BIT";
            this.HFldAnfahrt.Default = null;
            this.HFldAnfahrt.Editierbar = true;
            this.HFldAnfahrt.Enabled = false;
            this.HFldAnfahrt.FeldDefinitionID = 0;
            this.HFldAnfahrt.Location = new System.Drawing.Point(7, 50);
            this.HFldAnfahrt.Maskiert = false;
            this.HFldAnfahrt.MaximaleBreite = false;
            this.HFldAnfahrt.MaxLength = 450;
            this.HFldAnfahrt.Name = "HFldAnfahrt";
            this.HFldAnfahrt.Pflichtfeld = false;
            this.HFldAnfahrt.Regel = null;
            this.HFldAnfahrt.RegelToolTip = null;
            this.HFldAnfahrt.Sichtbar = true;
            this.HFldAnfahrt.Size = new System.Drawing.Size(392, 24);
            this.HFldAnfahrt.Spaltenname = "";
            this.HFldAnfahrt.TabIndex = 1;
            this.HFldAnfahrt.Wert = null;
            this.HFldAnfahrt.WertID = null;
            this.HFldAnfahrt.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.HasChanged);
            // 
            // HFldAbrechenbar
            // 
            this.HFldAbrechenbar.Anzahl_Zeilen = 1;
            this.HFldAbrechenbar.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.HFldAbrechenbar.AuswahlBoxSQL = null;
            this.HFldAbrechenbar.AuswahlBoxSQLSpalteID = null;
            this.HFldAbrechenbar.AuswahlBoxSQLSpaltenVisible = null;
            this.HFldAbrechenbar.AuswahlBoxSQLSpalteVALUE = null;
            this.HFldAbrechenbar.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.NICHT_VORHANDEN;
            this.HFldAbrechenbar.BackColor = System.Drawing.Color.WhiteSmoke;
            this.HFldAbrechenbar.Berechtigt = true;
            this.HFldAbrechenbar.Bezeichnung = "Abrechenbar";
            this.HFldAbrechenbar.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.HFldAbrechenbar.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.HFldAbrechenbar.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.HFldAbrechenbar.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.HFldAbrechenbar.DatenTyp = "BIT";
            this.HFldAbrechenbar.Default = null;
            this.HFldAbrechenbar.Editierbar = true;
            this.HFldAbrechenbar.FeldDefinitionID = 0;
            this.HFldAbrechenbar.Location = new System.Drawing.Point(7, 20);
            this.HFldAbrechenbar.Maskiert = false;
            this.HFldAbrechenbar.MaximaleBreite = false;
            this.HFldAbrechenbar.MaxLength = 450;
            this.HFldAbrechenbar.Name = "HFldAbrechenbar";
            this.HFldAbrechenbar.Pflichtfeld = false;
            this.HFldAbrechenbar.Regel = null;
            this.HFldAbrechenbar.RegelToolTip = null;
            this.HFldAbrechenbar.Sichtbar = true;
            this.HFldAbrechenbar.Size = new System.Drawing.Size(392, 24);
            this.HFldAbrechenbar.Spaltenname = "";
            this.HFldAbrechenbar.TabIndex = 0;
            this.HFldAbrechenbar.Wert = null;
            this.HFldAbrechenbar.WertID = null;
            this.HFldAbrechenbar.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.HasChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tpBilder);
            this.tabControl1.Controls.Add(this.tpKommentare);
            this.tabControl1.Controls.Add(this.tpInterneNotizen);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(798, 899);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage1.Controls.Add(this.txtMaengelBericht);
            this.tabPage1.Controls.Add(this.toolStrip3);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(790, 873);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Mängelbericht";
            // 
            // txtMaengelBericht
            // 
            this.txtMaengelBericht.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMaengelBericht.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMaengelBericht.Location = new System.Drawing.Point(3, 28);
            this.txtMaengelBericht.Multiline = true;
            this.txtMaengelBericht.Name = "txtMaengelBericht";
            this.txtMaengelBericht.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMaengelBericht.Size = new System.Drawing.Size(784, 842);
            this.txtMaengelBericht.TabIndex = 0;
            // 
            // toolStrip3
            // 
            this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslblTextvorlage,
            this.tscbTextvorlagen});
            this.toolStrip3.Location = new System.Drawing.Point(3, 3);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(784, 25);
            this.toolStrip3.TabIndex = 1;
            // 
            // tslblTextvorlage
            // 
            this.tslblTextvorlage.Name = "tslblTextvorlage";
            this.tslblTextvorlage.Size = new System.Drawing.Size(70, 22);
            this.tslblTextvorlage.Text = "Textvorlage:";
            // 
            // tscbTextvorlagen
            // 
            this.tscbTextvorlagen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscbTextvorlagen.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.tscbTextvorlagen.Name = "tscbTextvorlagen";
            this.tscbTextvorlagen.Size = new System.Drawing.Size(350, 25);
            this.tscbTextvorlagen.SelectedIndexChanged += new System.EventHandler(this.tscbTextvorlagen_SelectedIndexChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage2.Controls.Add(this.pbInfoPreis);
            this.tabPage2.Controls.Add(this.HuDlvVerbrauchsmaterial);
            this.tabPage2.Controls.Add(this.gbMaterialEdit);
            this.tabPage2.Controls.Add(this.toolStrip4);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(790, 873);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Materialverbrauch";
            // 
            // pbInfoPreis
            // 
            this.pbInfoPreis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbInfoPreis.Image = global::TalviTec.Properties.Resources.help;
            this.pbInfoPreis.Location = new System.Drawing.Point(521, 6);
            this.pbInfoPreis.Name = "pbInfoPreis";
            this.pbInfoPreis.Size = new System.Drawing.Size(18, 20);
            this.pbInfoPreis.TabIndex = 28;
            this.pbInfoPreis.TabStop = false;
            this.pbInfoPreis.Click += new System.EventHandler(this.pbInfoPreis_Click);
            // 
            // HuDlvVerbrauchsmaterial
            // 
            this.HuDlvVerbrauchsmaterial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HuDlvVerbrauchsmaterial.FullRowSelect = true;
            this.HuDlvVerbrauchsmaterial.Location = new System.Drawing.Point(3, 28);
            this.HuDlvVerbrauchsmaterial.MultiSelect = false;
            this.HuDlvVerbrauchsmaterial.Name = "HuDlvVerbrauchsmaterial";
            this.HuDlvVerbrauchsmaterial.OwnerDraw = true;
            this.HuDlvVerbrauchsmaterial.Size = new System.Drawing.Size(784, 537);
            this.HuDlvVerbrauchsmaterial.TabIndex = 2;
            this.HuDlvVerbrauchsmaterial.UseCompatibleStateImageBehavior = false;
            this.HuDlvVerbrauchsmaterial.View = System.Windows.Forms.View.Details;
            this.HuDlvVerbrauchsmaterial.SelectedIndexChanged += new System.EventHandler(this.HuDlvVerbrauchsmaterial_SelectedIndexChanged);
            // 
            // gbMaterialEdit
            // 
            this.gbMaterialEdit.Controls.Add(this.flpMaterialEdit);
            this.gbMaterialEdit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbMaterialEdit.Location = new System.Drawing.Point(3, 565);
            this.gbMaterialEdit.Name = "gbMaterialEdit";
            this.gbMaterialEdit.Size = new System.Drawing.Size(784, 305);
            this.gbMaterialEdit.TabIndex = 3;
            this.gbMaterialEdit.TabStop = false;
            this.gbMaterialEdit.Text = "Editieren";
            // 
            // flpMaterialEdit
            // 
            this.flpMaterialEdit.BackColor = System.Drawing.Color.WhiteSmoke;
            this.flpMaterialEdit.Controls.Add(this.chkMaterialLagermaterial);
            this.flpMaterialEdit.Controls.Add(this.HFldMaterialInventarnummer);
            this.flpMaterialEdit.Controls.Add(this.HFldMaterialStandort);
            this.flpMaterialEdit.Controls.Add(this.HFldMaterialArtikel);
            this.flpMaterialEdit.Controls.Add(this.HFldMaterialPreis);
            this.flpMaterialEdit.Controls.Add(this.HFldMaterialNotiz);
            this.flpMaterialEdit.Controls.Add(this.HZFMaterialMenge);
            this.flpMaterialEdit.Controls.Add(this.HFldMaterialMengeneinheit);
            this.flpMaterialEdit.Controls.Add(this.flpMaterialButtons);
            this.flpMaterialEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpMaterialEdit.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpMaterialEdit.Location = new System.Drawing.Point(3, 16);
            this.flpMaterialEdit.Name = "flpMaterialEdit";
            this.flpMaterialEdit.Padding = new System.Windows.Forms.Padding(30, 0, 30, 0);
            this.flpMaterialEdit.Size = new System.Drawing.Size(778, 286);
            this.flpMaterialEdit.TabIndex = 20;
            // 
            // chkMaterialLagermaterial
            // 
            this.chkMaterialLagermaterial.AutoSize = true;
            this.chkMaterialLagermaterial.BackColor = System.Drawing.Color.Transparent;
            this.chkMaterialLagermaterial.Checked = true;
            this.chkMaterialLagermaterial.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMaterialLagermaterial.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkMaterialLagermaterial.Location = new System.Drawing.Point(33, 8);
            this.chkMaterialLagermaterial.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.chkMaterialLagermaterial.Name = "chkMaterialLagermaterial";
            this.chkMaterialLagermaterial.Size = new System.Drawing.Size(89, 17);
            this.chkMaterialLagermaterial.TabIndex = 21;
            this.chkMaterialLagermaterial.Text = "Lagermaterial";
            this.chkMaterialLagermaterial.UseVisualStyleBackColor = false;
            this.chkMaterialLagermaterial.CheckedChanged += new System.EventHandler(this.chkMaterialLagermaterial_CheckedChanged);
            // 
            // HFldMaterialInventarnummer
            // 
            this.HFldMaterialInventarnummer.Anzahl_Zeilen = 1;
            this.HFldMaterialInventarnummer.AuswahlBoxSize = new System.Drawing.Size(500, 500);
            this.HFldMaterialInventarnummer.AuswahlBoxSQL = resources.GetString("HFldMaterialInventarnummer.AuswahlBoxSQL");
            this.HFldMaterialInventarnummer.AuswahlBoxSQLSpalteID = "ID";
            this.HFldMaterialInventarnummer.AuswahlBoxSQLSpaltenVisible = new string[] {
        "Inventarnummer",
        "Bezeichnung",
        "Standort",
        "Menge"};
            this.HFldMaterialInventarnummer.AuswahlBoxSQLSpalteVALUE = "Inventar";
            this.HFldMaterialInventarnummer.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.SQL;
            this.HFldMaterialInventarnummer.BackColor = System.Drawing.Color.WhiteSmoke;
            this.HFldMaterialInventarnummer.Berechtigt = true;
            this.HFldMaterialInventarnummer.Bezeichnung = "Inventar";
            this.HFldMaterialInventarnummer.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.HFldMaterialInventarnummer.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.HFldMaterialInventarnummer.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.HFldMaterialInventarnummer.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.HFldMaterialInventarnummer.DatenTyp = "VARCHAR";
            this.HFldMaterialInventarnummer.Default = null;
            this.HFldMaterialInventarnummer.Editierbar = false;
            this.HFldMaterialInventarnummer.FeldDefinitionID = 0;
            this.HFldMaterialInventarnummer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.HFldMaterialInventarnummer.Location = new System.Drawing.Point(33, 31);
            this.HFldMaterialInventarnummer.Maskiert = false;
            this.HFldMaterialInventarnummer.MaximaleBreite = false;
            this.HFldMaterialInventarnummer.MaxLength = 100;
            this.HFldMaterialInventarnummer.Name = "HFldMaterialInventarnummer";
            this.HFldMaterialInventarnummer.Pflichtfeld = false;
            this.HFldMaterialInventarnummer.Regel = null;
            this.HFldMaterialInventarnummer.RegelToolTip = null;
            this.HFldMaterialInventarnummer.Sichtbar = true;
            this.HFldMaterialInventarnummer.Size = new System.Drawing.Size(392, 24);
            this.HFldMaterialInventarnummer.Spaltenname = "";
            this.HFldMaterialInventarnummer.TabIndex = 22;
            this.HFldMaterialInventarnummer.Wert = null;
            this.HFldMaterialInventarnummer.WertID = null;
            this.HFldMaterialInventarnummer.Enterpressed += new ZenraVo.CTR.HuDatenfeldDyn.EnterPressed(this.HFldMaterialInventarnummer_Enterpressed);
            this.HFldMaterialInventarnummer.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.HFldMaterialInventarnummer_HasChanged);
            // 
            // HFldMaterialStandort
            // 
            this.HFldMaterialStandort.Anzahl_Zeilen = 1;
            this.HFldMaterialStandort.AuswahlBoxSize = new System.Drawing.Size(100, 100);
            this.HFldMaterialStandort.AuswahlBoxSQL = "SELECT StandortID, dbo.fnGetStandortName(\'\',StandortID) AS Standort, Menge FROM TBL" +
    "_INVENTAR_STANDORTE INNER JOIN TBL_STANDORTE ON StandortID = ID WHERE InventarID " +
    "= @InventarID ORDER BY ID";
            this.HFldMaterialStandort.AuswahlBoxSQLSpalteID = "StandortID";
            this.HFldMaterialStandort.AuswahlBoxSQLSpaltenVisible = new string[] {
        "Standort",
        "Menge"};
            this.HFldMaterialStandort.AuswahlBoxSQLSpalteVALUE = "Standort";
            this.HFldMaterialStandort.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.SQL;
            this.HFldMaterialStandort.BackColor = System.Drawing.Color.WhiteSmoke;
            this.HFldMaterialStandort.Berechtigt = true;
            this.HFldMaterialStandort.Bezeichnung = "Standort";
            this.HFldMaterialStandort.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.HFldMaterialStandort.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.HFldMaterialStandort.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.HFldMaterialStandort.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.HFldMaterialStandort.DatenTyp = "VARCHAR";
            this.HFldMaterialStandort.Default = null;
            this.HFldMaterialStandort.Editierbar = false;
            this.HFldMaterialStandort.FeldDefinitionID = 0;
            this.HFldMaterialStandort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.HFldMaterialStandort.Location = new System.Drawing.Point(33, 61);
            this.HFldMaterialStandort.Maskiert = false;
            this.HFldMaterialStandort.MaximaleBreite = false;
            this.HFldMaterialStandort.MaxLength = 100;
            this.HFldMaterialStandort.Name = "HFldMaterialStandort";
            this.HFldMaterialStandort.Pflichtfeld = false;
            this.HFldMaterialStandort.Regel = null;
            this.HFldMaterialStandort.RegelToolTip = null;
            this.HFldMaterialStandort.Sichtbar = true;
            this.HFldMaterialStandort.Size = new System.Drawing.Size(392, 24);
            this.HFldMaterialStandort.Spaltenname = "";
            this.HFldMaterialStandort.TabIndex = 24;
            this.HFldMaterialStandort.Wert = null;
            this.HFldMaterialStandort.WertID = null;
            this.HFldMaterialStandort.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.HFldMaterialStandort_HasChanged);
            // 
            // HFldMaterialArtikel
            // 
            this.HFldMaterialArtikel.Anzahl_Zeilen = 1;
            this.HFldMaterialArtikel.AuswahlBoxSize = new System.Drawing.Size(100, 100);
            this.HFldMaterialArtikel.AuswahlBoxSQL = "";
            this.HFldMaterialArtikel.AuswahlBoxSQLSpalteID = "";
            this.HFldMaterialArtikel.AuswahlBoxSQLSpaltenVisible = new string[0];
            this.HFldMaterialArtikel.AuswahlBoxSQLSpalteVALUE = "";
            this.HFldMaterialArtikel.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.NICHT_VORHANDEN;
            this.HFldMaterialArtikel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.HFldMaterialArtikel.Berechtigt = true;
            this.HFldMaterialArtikel.Bezeichnung = "Artikel";
            this.HFldMaterialArtikel.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.HFldMaterialArtikel.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.HFldMaterialArtikel.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.HFldMaterialArtikel.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.HFldMaterialArtikel.DatenTyp = "VARCHAR";
            this.HFldMaterialArtikel.Default = null;
            this.HFldMaterialArtikel.Editierbar = true;
            this.HFldMaterialArtikel.FeldDefinitionID = 0;
            this.HFldMaterialArtikel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.HFldMaterialArtikel.Location = new System.Drawing.Point(33, 91);
            this.HFldMaterialArtikel.Maskiert = false;
            this.HFldMaterialArtikel.MaximaleBreite = false;
            this.HFldMaterialArtikel.MaxLength = 500;
            this.HFldMaterialArtikel.Name = "HFldMaterialArtikel";
            this.HFldMaterialArtikel.Pflichtfeld = false;
            this.HFldMaterialArtikel.Regel = null;
            this.HFldMaterialArtikel.RegelToolTip = null;
            this.HFldMaterialArtikel.Sichtbar = true;
            this.HFldMaterialArtikel.Size = new System.Drawing.Size(392, 24);
            this.HFldMaterialArtikel.Spaltenname = "";
            this.HFldMaterialArtikel.TabIndex = 23;
            this.HFldMaterialArtikel.Wert = null;
            this.HFldMaterialArtikel.WertID = null;
            this.HFldMaterialArtikel.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.MaterialEditChanged);
            // 
            // HFldMaterialPreis
            // 
            this.HFldMaterialPreis.Anzahl_Zeilen = 1;
            this.HFldMaterialPreis.AuswahlBoxSize = new System.Drawing.Size(100, 100);
            this.HFldMaterialPreis.AuswahlBoxSQL = "";
            this.HFldMaterialPreis.AuswahlBoxSQLSpalteID = "";
            this.HFldMaterialPreis.AuswahlBoxSQLSpaltenVisible = new string[0];
            this.HFldMaterialPreis.AuswahlBoxSQLSpalteVALUE = "";
            this.HFldMaterialPreis.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.NICHT_VORHANDEN;
            this.HFldMaterialPreis.BackColor = System.Drawing.Color.WhiteSmoke;
            this.HFldMaterialPreis.Berechtigt = true;
            this.HFldMaterialPreis.Bezeichnung = "Preis";
            this.HFldMaterialPreis.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.HFldMaterialPreis.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.HFldMaterialPreis.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.HFldMaterialPreis.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.HFldMaterialPreis.DatenTyp = "VARCHAR";
            this.HFldMaterialPreis.Default = null;
            this.HFldMaterialPreis.Editierbar = true;
            this.HFldMaterialPreis.FeldDefinitionID = 0;
            this.HFldMaterialPreis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.HFldMaterialPreis.Location = new System.Drawing.Point(33, 121);
            this.HFldMaterialPreis.Maskiert = false;
            this.HFldMaterialPreis.MaximaleBreite = false;
            this.HFldMaterialPreis.MaxLength = 19;
            this.HFldMaterialPreis.Name = "HFldMaterialPreis";
            this.HFldMaterialPreis.Pflichtfeld = false;
            this.HFldMaterialPreis.Regel = null;
            this.HFldMaterialPreis.RegelToolTip = null;
            this.HFldMaterialPreis.Sichtbar = true;
            this.HFldMaterialPreis.Size = new System.Drawing.Size(392, 24);
            this.HFldMaterialPreis.Spaltenname = "";
            this.HFldMaterialPreis.TabIndex = 25;
            this.HFldMaterialPreis.Wert = null;
            this.HFldMaterialPreis.WertID = null;
            this.HFldMaterialPreis.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.MaterialEditChanged);
            // 
            // HFldMaterialNotiz
            // 
            this.HFldMaterialNotiz.Anzahl_Zeilen = 1;
            this.HFldMaterialNotiz.AuswahlBoxSize = new System.Drawing.Size(100, 100);
            this.HFldMaterialNotiz.AuswahlBoxSQL = "";
            this.HFldMaterialNotiz.AuswahlBoxSQLSpalteID = "";
            this.HFldMaterialNotiz.AuswahlBoxSQLSpaltenVisible = new string[0];
            this.HFldMaterialNotiz.AuswahlBoxSQLSpalteVALUE = "";
            this.HFldMaterialNotiz.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.NICHT_VORHANDEN;
            this.HFldMaterialNotiz.BackColor = System.Drawing.Color.WhiteSmoke;
            this.HFldMaterialNotiz.Berechtigt = true;
            this.HFldMaterialNotiz.Bezeichnung = "Notiz";
            this.HFldMaterialNotiz.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.HFldMaterialNotiz.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.HFldMaterialNotiz.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.HFldMaterialNotiz.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.HFldMaterialNotiz.DatenTyp = "VARCHAR";
            this.HFldMaterialNotiz.Default = null;
            this.HFldMaterialNotiz.Editierbar = true;
            this.HFldMaterialNotiz.FeldDefinitionID = 0;
            this.HFldMaterialNotiz.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.HFldMaterialNotiz.Location = new System.Drawing.Point(33, 151);
            this.HFldMaterialNotiz.Maskiert = false;
            this.HFldMaterialNotiz.MaximaleBreite = false;
            this.HFldMaterialNotiz.MaxLength = 5000;
            this.HFldMaterialNotiz.Name = "HFldMaterialNotiz";
            this.HFldMaterialNotiz.Pflichtfeld = false;
            this.HFldMaterialNotiz.Regel = null;
            this.HFldMaterialNotiz.RegelToolTip = null;
            this.HFldMaterialNotiz.Sichtbar = true;
            this.HFldMaterialNotiz.Size = new System.Drawing.Size(392, 24);
            this.HFldMaterialNotiz.Spaltenname = "";
            this.HFldMaterialNotiz.TabIndex = 26;
            this.HFldMaterialNotiz.Wert = null;
            this.HFldMaterialNotiz.WertID = null;
            this.HFldMaterialNotiz.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.MaterialEditChanged);
            // 
            // HFldMaterialMengeneinheit
            // 
            this.HFldMaterialMengeneinheit.Anzahl_Zeilen = 1;
            this.HFldMaterialMengeneinheit.AuswahlBoxSize = new System.Drawing.Size(100, 100);
            this.HFldMaterialMengeneinheit.AuswahlBoxSQL = "SELECT ID, Bezeichnung FROM TBL_INVENTAR_MENGENEINHEITEN";
            this.HFldMaterialMengeneinheit.AuswahlBoxSQLSpalteID = "ID";
            this.HFldMaterialMengeneinheit.AuswahlBoxSQLSpaltenVisible = new string[] {
        "Bezeichnung"};
            this.HFldMaterialMengeneinheit.AuswahlBoxSQLSpalteVALUE = "Bezeichnung";
            this.HFldMaterialMengeneinheit.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.SQL;
            this.HFldMaterialMengeneinheit.BackColor = System.Drawing.Color.WhiteSmoke;
            this.HFldMaterialMengeneinheit.Berechtigt = true;
            this.HFldMaterialMengeneinheit.Bezeichnung = "Mengeneinheit";
            this.HFldMaterialMengeneinheit.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.HFldMaterialMengeneinheit.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.HFldMaterialMengeneinheit.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.HFldMaterialMengeneinheit.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.HFldMaterialMengeneinheit.DatenTyp = "VARCHAR";
            this.HFldMaterialMengeneinheit.Default = null;
            this.HFldMaterialMengeneinheit.Editierbar = false;
            this.HFldMaterialMengeneinheit.FeldDefinitionID = 0;
            this.HFldMaterialMengeneinheit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.HFldMaterialMengeneinheit.Location = new System.Drawing.Point(33, 211);
            this.HFldMaterialMengeneinheit.Maskiert = false;
            this.HFldMaterialMengeneinheit.MaximaleBreite = false;
            this.HFldMaterialMengeneinheit.MaxLength = 100;
            this.HFldMaterialMengeneinheit.Name = "HFldMaterialMengeneinheit";
            this.HFldMaterialMengeneinheit.Pflichtfeld = false;
            this.HFldMaterialMengeneinheit.Regel = null;
            this.HFldMaterialMengeneinheit.RegelToolTip = null;
            this.HFldMaterialMengeneinheit.Sichtbar = true;
            this.HFldMaterialMengeneinheit.Size = new System.Drawing.Size(392, 24);
            this.HFldMaterialMengeneinheit.Spaltenname = "";
            this.HFldMaterialMengeneinheit.TabIndex = 28;
            this.HFldMaterialMengeneinheit.Wert = null;
            this.HFldMaterialMengeneinheit.WertID = null;
            this.HFldMaterialMengeneinheit.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.HFldMaterialMengeneinheit_HasChanged);
            // 
            // flpMaterialButtons
            // 
            this.flpMaterialButtons.Controls.Add(this.btnMaterialSave);
            this.flpMaterialButtons.Controls.Add(this.btnMaterialCancel);
            this.flpMaterialButtons.Controls.Add(this.btnMaterialDelete);
            this.flpMaterialButtons.Location = new System.Drawing.Point(33, 241);
            this.flpMaterialButtons.Name = "flpMaterialButtons";
            this.flpMaterialButtons.Size = new System.Drawing.Size(471, 29);
            this.flpMaterialButtons.TabIndex = 22;
            // 
            // btnMaterialSave
            // 
            this.btnMaterialSave.Image = global::TalviTec.Properties.Resources.Save;
            this.btnMaterialSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMaterialSave.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnMaterialSave.Location = new System.Drawing.Point(3, 3);
            this.btnMaterialSave.Name = "btnMaterialSave";
            this.btnMaterialSave.Size = new System.Drawing.Size(140, 22);
            this.btnMaterialSave.TabIndex = 27;
            this.btnMaterialSave.Text = "Speichern";
            this.btnMaterialSave.UseVisualStyleBackColor = true;
            this.btnMaterialSave.Click += new System.EventHandler(this.btnMaterialSave_Click);
            // 
            // btnMaterialCancel
            // 
            this.btnMaterialCancel.Image = global::TalviTec.Properties.Resources.GlobalDelete;
            this.btnMaterialCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMaterialCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnMaterialCancel.Location = new System.Drawing.Point(149, 3);
            this.btnMaterialCancel.Name = "btnMaterialCancel";
            this.btnMaterialCancel.Size = new System.Drawing.Size(140, 22);
            this.btnMaterialCancel.TabIndex = 28;
            this.btnMaterialCancel.Text = "Abbrechen";
            this.btnMaterialCancel.UseVisualStyleBackColor = true;
            this.btnMaterialCancel.Click += new System.EventHandler(this.btnMaterialCancel_Click);
            // 
            // btnMaterialDelete
            // 
            this.btnMaterialDelete.Image = global::TalviTec.Properties.Resources.delete;
            this.btnMaterialDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMaterialDelete.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnMaterialDelete.Location = new System.Drawing.Point(295, 3);
            this.btnMaterialDelete.Name = "btnMaterialDelete";
            this.btnMaterialDelete.Size = new System.Drawing.Size(140, 22);
            this.btnMaterialDelete.TabIndex = 18;
            this.btnMaterialDelete.Text = "Löschen";
            this.btnMaterialDelete.UseVisualStyleBackColor = true;
            this.btnMaterialDelete.Click += new System.EventHandler(this.btnMaterialDelete_Click);
            // 
            // toolStrip4
            // 
            this.toolStrip4.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnMaterialHinzufuegen});
            this.toolStrip4.Location = new System.Drawing.Point(3, 3);
            this.toolStrip4.Name = "toolStrip4";
            this.toolStrip4.Size = new System.Drawing.Size(784, 25);
            this.toolStrip4.TabIndex = 5;
            // 
            // tsbtnMaterialHinzufuegen
            // 
            this.tsbtnMaterialHinzufuegen.Image = global::TalviTec.Properties.Resources.add;
            this.tsbtnMaterialHinzufuegen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnMaterialHinzufuegen.Name = "tsbtnMaterialHinzufuegen";
            this.tsbtnMaterialHinzufuegen.Size = new System.Drawing.Size(124, 22);
            this.tsbtnMaterialHinzufuegen.Text = "Artikel hinzufügen";
            this.tsbtnMaterialHinzufuegen.Click += new System.EventHandler(this.tsbtnMaterialHinzufuegen_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage3.Controls.Add(this.pbInfoStundensatz);
            this.tabPage3.Controls.Add(this.HuDlvArbeitszeiten);
            this.tabPage3.Controls.Add(this.gbZeitEdit);
            this.tabPage3.Controls.Add(this.toolStrip5);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(790, 873);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Arbeitszeiten";
            // 
            // pbInfoStundensatz
            // 
            this.pbInfoStundensatz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbInfoStundensatz.Image = global::TalviTec.Properties.Resources.help;
            this.pbInfoStundensatz.Location = new System.Drawing.Point(521, 6);
            this.pbInfoStundensatz.Name = "pbInfoStundensatz";
            this.pbInfoStundensatz.Size = new System.Drawing.Size(19, 20);
            this.pbInfoStundensatz.TabIndex = 29;
            this.pbInfoStundensatz.TabStop = false;
            this.pbInfoStundensatz.Click += new System.EventHandler(this.pbInfoStundensatz_Click);
            // 
            // HuDlvArbeitszeiten
            // 
            this.HuDlvArbeitszeiten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HuDlvArbeitszeiten.FullRowSelect = true;
            this.HuDlvArbeitszeiten.Location = new System.Drawing.Point(3, 28);
            this.HuDlvArbeitszeiten.MultiSelect = false;
            this.HuDlvArbeitszeiten.Name = "HuDlvArbeitszeiten";
            this.HuDlvArbeitszeiten.OwnerDraw = true;
            this.HuDlvArbeitszeiten.Size = new System.Drawing.Size(784, 557);
            this.HuDlvArbeitszeiten.TabIndex = 3;
            this.HuDlvArbeitszeiten.UseCompatibleStateImageBehavior = false;
            this.HuDlvArbeitszeiten.View = System.Windows.Forms.View.Details;
            this.HuDlvArbeitszeiten.SelectedIndexChanged += new System.EventHandler(this.HuDlvArbeitszeiten_SelectedIndexChanged);
            // 
            // gbZeitEdit
            // 
            this.gbZeitEdit.Controls.Add(this.flpZeitEdit);
            this.gbZeitEdit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbZeitEdit.Location = new System.Drawing.Point(3, 585);
            this.gbZeitEdit.Name = "gbZeitEdit";
            this.gbZeitEdit.Size = new System.Drawing.Size(784, 285);
            this.gbZeitEdit.TabIndex = 5;
            this.gbZeitEdit.TabStop = false;
            this.gbZeitEdit.Text = "Editieren";
            // 
            // flpZeitEdit
            // 
            this.flpZeitEdit.Controls.Add(this.HFldZeitBeschreibung);
            this.flpZeitEdit.Controls.Add(this.panel2);
            this.flpZeitEdit.Controls.Add(this.panel1);
            this.flpZeitEdit.Controls.Add(this.huDatenfeldZeitDauer);
            this.flpZeitEdit.Controls.Add(this.HFldZeitKosten);
            this.flpZeitEdit.Controls.Add(this.HFldZeitNotiz);
            this.flpZeitEdit.Controls.Add(this.HFldZeitAusgefuehrtVon);
            this.flpZeitEdit.Controls.Add(this.flpZeitButtons);
            this.flpZeitEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpZeitEdit.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpZeitEdit.Location = new System.Drawing.Point(3, 16);
            this.flpZeitEdit.Name = "flpZeitEdit";
            this.flpZeitEdit.Padding = new System.Windows.Forms.Padding(30, 5, 30, 0);
            this.flpZeitEdit.Size = new System.Drawing.Size(778, 266);
            this.flpZeitEdit.TabIndex = 20;
            // 
            // HFldZeitBeschreibung
            // 
            this.HFldZeitBeschreibung.Anzahl_Zeilen = 1;
            this.HFldZeitBeschreibung.AuswahlBoxSize = new System.Drawing.Size(100, 100);
            this.HFldZeitBeschreibung.AuswahlBoxSQL = "";
            this.HFldZeitBeschreibung.AuswahlBoxSQLSpalteID = "";
            this.HFldZeitBeschreibung.AuswahlBoxSQLSpaltenVisible = new string[0];
            this.HFldZeitBeschreibung.AuswahlBoxSQLSpalteVALUE = "";
            this.HFldZeitBeschreibung.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.NICHT_VORHANDEN;
            this.HFldZeitBeschreibung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.HFldZeitBeschreibung.Berechtigt = true;
            this.HFldZeitBeschreibung.Bezeichnung = "Beschreibung";
            this.HFldZeitBeschreibung.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.HFldZeitBeschreibung.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.HFldZeitBeschreibung.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.HFldZeitBeschreibung.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.HFldZeitBeschreibung.DatenTyp = "VARCHAR";
            this.HFldZeitBeschreibung.Default = null;
            this.HFldZeitBeschreibung.Editierbar = true;
            this.HFldZeitBeschreibung.FeldDefinitionID = 0;
            this.HFldZeitBeschreibung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.HFldZeitBeschreibung.Location = new System.Drawing.Point(33, 8);
            this.HFldZeitBeschreibung.Maskiert = false;
            this.HFldZeitBeschreibung.MaximaleBreite = false;
            this.HFldZeitBeschreibung.MaxLength = 50;
            this.HFldZeitBeschreibung.Name = "HFldZeitBeschreibung";
            this.HFldZeitBeschreibung.Pflichtfeld = false;
            this.HFldZeitBeschreibung.Regel = null;
            this.HFldZeitBeschreibung.RegelToolTip = null;
            this.HFldZeitBeschreibung.Sichtbar = true;
            this.HFldZeitBeschreibung.Size = new System.Drawing.Size(392, 24);
            this.HFldZeitBeschreibung.Spaltenname = "";
            this.HFldZeitBeschreibung.TabIndex = 23;
            this.HFldZeitBeschreibung.Wert = null;
            this.HFldZeitBeschreibung.WertID = null;
            this.HFldZeitBeschreibung.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.ZeitEditChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cbStart);
            this.panel2.Controls.Add(this.dtStartDate);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.dtStartTime);
            this.panel2.Location = new System.Drawing.Point(33, 38);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(362, 30);
            this.panel2.TabIndex = 31;
            // 
            // cbStart
            // 
            this.cbStart.AutoSize = true;
            this.cbStart.Location = new System.Drawing.Point(173, 8);
            this.cbStart.Name = "cbStart";
            this.cbStart.Size = new System.Drawing.Size(15, 14);
            this.cbStart.TabIndex = 31;
            this.cbStart.UseVisualStyleBackColor = true;
            this.cbStart.CheckedChanged += new System.EventHandler(this.cbStart_CheckedChanged);
            // 
            // dtStartDate
            // 
            this.dtStartDate.Enabled = false;
            this.dtStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtStartDate.Location = new System.Drawing.Point(197, 5);
            this.dtStartDate.Name = "dtStartDate";
            this.dtStartDate.Size = new System.Drawing.Size(77, 20);
            this.dtStartDate.TabIndex = 30;
            this.dtStartDate.ValueChanged += new System.EventHandler(this.ZeitEditChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Start";
            // 
            // dtStartTime
            // 
            this.dtStartTime.Enabled = false;
            this.dtStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtStartTime.Location = new System.Drawing.Point(282, 5);
            this.dtStartTime.Name = "dtStartTime";
            this.dtStartTime.ShowUpDown = true;
            this.dtStartTime.Size = new System.Drawing.Size(70, 20);
            this.dtStartTime.TabIndex = 29;
            this.dtStartTime.ValueChanged += new System.EventHandler(this.ZeitEditChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cbEnde);
            this.panel1.Controls.Add(this.dtEndeDate);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.dtEndeTime);
            this.panel1.Location = new System.Drawing.Point(33, 74);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(362, 30);
            this.panel1.TabIndex = 30;
            // 
            // cbEnde
            // 
            this.cbEnde.AutoSize = true;
            this.cbEnde.Location = new System.Drawing.Point(173, 8);
            this.cbEnde.Name = "cbEnde";
            this.cbEnde.Size = new System.Drawing.Size(15, 14);
            this.cbEnde.TabIndex = 32;
            this.cbEnde.UseVisualStyleBackColor = true;
            this.cbEnde.CheckedChanged += new System.EventHandler(this.cbEnde_CheckedChanged);
            // 
            // dtEndeDate
            // 
            this.dtEndeDate.Enabled = false;
            this.dtEndeDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtEndeDate.Location = new System.Drawing.Point(198, 5);
            this.dtEndeDate.Name = "dtEndeDate";
            this.dtEndeDate.Size = new System.Drawing.Size(77, 20);
            this.dtEndeDate.TabIndex = 30;
            this.dtEndeDate.ValueChanged += new System.EventHandler(this.ZeitEditChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Ende";
            // 
            // dtEndeTime
            // 
            this.dtEndeTime.Enabled = false;
            this.dtEndeTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtEndeTime.Location = new System.Drawing.Point(283, 5);
            this.dtEndeTime.Name = "dtEndeTime";
            this.dtEndeTime.ShowUpDown = true;
            this.dtEndeTime.Size = new System.Drawing.Size(70, 20);
            this.dtEndeTime.TabIndex = 29;
            this.dtEndeTime.ValueChanged += new System.EventHandler(this.ZeitEditChanged);
            // 
            // huDatenfeldZeitDauer
            // 
            this.huDatenfeldZeitDauer.BackColor = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldZeitDauer.Berechtigt = true;
            this.huDatenfeldZeitDauer.Bezeichnung = "Dauer";
            this.huDatenfeldZeitDauer.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldZeitDauer.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.huDatenfeldZeitDauer.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.huDatenfeldZeitDauer.Editierbar = true;
            this.huDatenfeldZeitDauer.FeldDefinitionID = 0;
            this.huDatenfeldZeitDauer.Location = new System.Drawing.Point(33, 110);
            this.huDatenfeldZeitDauer.Minuten = 0;
            this.huDatenfeldZeitDauer.Name = "huDatenfeldZeitDauer";
            this.huDatenfeldZeitDauer.Pflichtfeld = false;
            this.huDatenfeldZeitDauer.Sichtbar = true;
            this.huDatenfeldZeitDauer.Size = new System.Drawing.Size(392, 24);
            this.huDatenfeldZeitDauer.TabIndex = 8;
            this.huDatenfeldZeitDauer.HasChanged += new ZenraVo.CTR.HuDatenfeldZeitdauer.HasChangedEventHandler(this.huDatenfeldZeitDauer_HasChanged);
            // 
            // HFldZeitKosten
            // 
            this.HFldZeitKosten.Anzahl_Zeilen = 1;
            this.HFldZeitKosten.AuswahlBoxSize = new System.Drawing.Size(100, 100);
            this.HFldZeitKosten.AuswahlBoxSQL = "";
            this.HFldZeitKosten.AuswahlBoxSQLSpalteID = "";
            this.HFldZeitKosten.AuswahlBoxSQLSpaltenVisible = new string[0];
            this.HFldZeitKosten.AuswahlBoxSQLSpalteVALUE = "";
            this.HFldZeitKosten.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.NICHT_VORHANDEN;
            this.HFldZeitKosten.BackColor = System.Drawing.Color.WhiteSmoke;
            this.HFldZeitKosten.Berechtigt = true;
            this.HFldZeitKosten.Bezeichnung = "Kosten";
            this.HFldZeitKosten.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.HFldZeitKosten.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.HFldZeitKosten.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.HFldZeitKosten.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.HFldZeitKosten.DatenTyp = "VARCHAR";
            this.HFldZeitKosten.Default = null;
            this.HFldZeitKosten.Editierbar = true;
            this.HFldZeitKosten.FeldDefinitionID = 0;
            this.HFldZeitKosten.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.HFldZeitKosten.Location = new System.Drawing.Point(33, 140);
            this.HFldZeitKosten.Maskiert = false;
            this.HFldZeitKosten.MaximaleBreite = false;
            this.HFldZeitKosten.MaxLength = 19;
            this.HFldZeitKosten.Name = "HFldZeitKosten";
            this.HFldZeitKosten.Pflichtfeld = false;
            this.HFldZeitKosten.Regel = null;
            this.HFldZeitKosten.RegelToolTip = null;
            this.HFldZeitKosten.Sichtbar = true;
            this.HFldZeitKosten.Size = new System.Drawing.Size(392, 24);
            this.HFldZeitKosten.Spaltenname = "";
            this.HFldZeitKosten.TabIndex = 25;
            this.HFldZeitKosten.Wert = null;
            this.HFldZeitKosten.WertID = null;
            this.HFldZeitKosten.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.ZeitEditChanged);
            // 
            // HFldZeitNotiz
            // 
            this.HFldZeitNotiz.Anzahl_Zeilen = 1;
            this.HFldZeitNotiz.AuswahlBoxSize = new System.Drawing.Size(100, 100);
            this.HFldZeitNotiz.AuswahlBoxSQL = "";
            this.HFldZeitNotiz.AuswahlBoxSQLSpalteID = "";
            this.HFldZeitNotiz.AuswahlBoxSQLSpaltenVisible = new string[0];
            this.HFldZeitNotiz.AuswahlBoxSQLSpalteVALUE = "";
            this.HFldZeitNotiz.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.NICHT_VORHANDEN;
            this.HFldZeitNotiz.BackColor = System.Drawing.Color.WhiteSmoke;
            this.HFldZeitNotiz.Berechtigt = true;
            this.HFldZeitNotiz.Bezeichnung = "Notiz";
            this.HFldZeitNotiz.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.HFldZeitNotiz.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.HFldZeitNotiz.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.HFldZeitNotiz.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.HFldZeitNotiz.DatenTyp = "VARCHAR";
            this.HFldZeitNotiz.Default = null;
            this.HFldZeitNotiz.Editierbar = true;
            this.HFldZeitNotiz.FeldDefinitionID = 0;
            this.HFldZeitNotiz.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.HFldZeitNotiz.Location = new System.Drawing.Point(33, 170);
            this.HFldZeitNotiz.Maskiert = false;
            this.HFldZeitNotiz.MaximaleBreite = false;
            this.HFldZeitNotiz.MaxLength = 100;
            this.HFldZeitNotiz.Name = "HFldZeitNotiz";
            this.HFldZeitNotiz.Pflichtfeld = false;
            this.HFldZeitNotiz.Regel = null;
            this.HFldZeitNotiz.RegelToolTip = null;
            this.HFldZeitNotiz.Sichtbar = true;
            this.HFldZeitNotiz.Size = new System.Drawing.Size(392, 24);
            this.HFldZeitNotiz.Spaltenname = "";
            this.HFldZeitNotiz.TabIndex = 26;
            this.HFldZeitNotiz.Wert = null;
            this.HFldZeitNotiz.WertID = null;
            this.HFldZeitNotiz.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.ZeitEditChanged);
            // 
            // HFldZeitAusgefuehrtVon
            // 
            this.HFldZeitAusgefuehrtVon.Anzahl_Zeilen = 1;
            this.HFldZeitAusgefuehrtVon.AuswahlBoxSize = new System.Drawing.Size(100, 100);
            this.HFldZeitAusgefuehrtVon.AuswahlBoxSQL = "SELECT ID, (Nachname + \', \' +  Vorname) as Name FROM TBL_PERSONAL";
            this.HFldZeitAusgefuehrtVon.AuswahlBoxSQLSpalteID = "ID";
            this.HFldZeitAusgefuehrtVon.AuswahlBoxSQLSpaltenVisible = new string[] {
        "Name"};
            this.HFldZeitAusgefuehrtVon.AuswahlBoxSQLSpalteVALUE = "Name";
            this.HFldZeitAusgefuehrtVon.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.SQL;
            this.HFldZeitAusgefuehrtVon.BackColor = System.Drawing.Color.WhiteSmoke;
            this.HFldZeitAusgefuehrtVon.Berechtigt = true;
            this.HFldZeitAusgefuehrtVon.Bezeichnung = "Durchgeführt von";
            this.HFldZeitAusgefuehrtVon.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.HFldZeitAusgefuehrtVon.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.HFldZeitAusgefuehrtVon.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.HFldZeitAusgefuehrtVon.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.HFldZeitAusgefuehrtVon.DatenTyp = "VARCHAR";
            this.HFldZeitAusgefuehrtVon.Default = null;
            this.HFldZeitAusgefuehrtVon.Editierbar = false;
            this.HFldZeitAusgefuehrtVon.FeldDefinitionID = 0;
            this.HFldZeitAusgefuehrtVon.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.HFldZeitAusgefuehrtVon.Location = new System.Drawing.Point(33, 200);
            this.HFldZeitAusgefuehrtVon.Maskiert = false;
            this.HFldZeitAusgefuehrtVon.MaximaleBreite = false;
            this.HFldZeitAusgefuehrtVon.MaxLength = 100;
            this.HFldZeitAusgefuehrtVon.Name = "HFldZeitAusgefuehrtVon";
            this.HFldZeitAusgefuehrtVon.Pflichtfeld = true;
            this.HFldZeitAusgefuehrtVon.Regel = null;
            this.HFldZeitAusgefuehrtVon.RegelToolTip = null;
            this.HFldZeitAusgefuehrtVon.Sichtbar = true;
            this.HFldZeitAusgefuehrtVon.Size = new System.Drawing.Size(392, 24);
            this.HFldZeitAusgefuehrtVon.Spaltenname = "";
            this.HFldZeitAusgefuehrtVon.TabIndex = 27;
            this.HFldZeitAusgefuehrtVon.Wert = null;
            this.HFldZeitAusgefuehrtVon.WertID = null;
            this.HFldZeitAusgefuehrtVon.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.ZeitEditChanged);
            // 
            // flpZeitButtons
            // 
            this.flpZeitButtons.Controls.Add(this.btnZeitSave);
            this.flpZeitButtons.Controls.Add(this.btnZeitCancel);
            this.flpZeitButtons.Controls.Add(this.btnZeitDelete);
            this.flpZeitButtons.Location = new System.Drawing.Point(33, 230);
            this.flpZeitButtons.Name = "flpZeitButtons";
            this.flpZeitButtons.Size = new System.Drawing.Size(450, 31);
            this.flpZeitButtons.TabIndex = 22;
            // 
            // btnZeitSave
            // 
            this.btnZeitSave.Image = global::TalviTec.Properties.Resources.Save;
            this.btnZeitSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnZeitSave.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnZeitSave.Location = new System.Drawing.Point(3, 3);
            this.btnZeitSave.Name = "btnZeitSave";
            this.btnZeitSave.Size = new System.Drawing.Size(140, 22);
            this.btnZeitSave.TabIndex = 27;
            this.btnZeitSave.Text = "Speichern";
            this.btnZeitSave.UseVisualStyleBackColor = true;
            this.btnZeitSave.Click += new System.EventHandler(this.btnZeitSave_Click);
            // 
            // btnZeitCancel
            // 
            this.btnZeitCancel.Image = global::TalviTec.Properties.Resources.GlobalDelete;
            this.btnZeitCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnZeitCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnZeitCancel.Location = new System.Drawing.Point(149, 3);
            this.btnZeitCancel.Name = "btnZeitCancel";
            this.btnZeitCancel.Size = new System.Drawing.Size(140, 22);
            this.btnZeitCancel.TabIndex = 28;
            this.btnZeitCancel.Text = "Abbrechen";
            this.btnZeitCancel.UseVisualStyleBackColor = true;
            this.btnZeitCancel.Click += new System.EventHandler(this.btnZeitCancel_Click);
            // 
            // btnZeitDelete
            // 
            this.btnZeitDelete.Image = global::TalviTec.Properties.Resources.delete;
            this.btnZeitDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnZeitDelete.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnZeitDelete.Location = new System.Drawing.Point(295, 3);
            this.btnZeitDelete.Name = "btnZeitDelete";
            this.btnZeitDelete.Size = new System.Drawing.Size(140, 22);
            this.btnZeitDelete.TabIndex = 18;
            this.btnZeitDelete.Text = "Löschen";
            this.btnZeitDelete.UseVisualStyleBackColor = true;
            this.btnZeitDelete.Click += new System.EventHandler(this.btnZeitDelete_Click);
            // 
            // toolStrip5
            // 
            this.toolStrip5.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnArbeitszeitHinzufuegen});
            this.toolStrip5.Location = new System.Drawing.Point(3, 3);
            this.toolStrip5.Name = "toolStrip5";
            this.toolStrip5.Size = new System.Drawing.Size(784, 25);
            this.toolStrip5.TabIndex = 7;
            // 
            // tsbtnArbeitszeitHinzufuegen
            // 
            this.tsbtnArbeitszeitHinzufuegen.Image = global::TalviTec.Properties.Resources.add;
            this.tsbtnArbeitszeitHinzufuegen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnArbeitszeitHinzufuegen.Name = "tsbtnArbeitszeitHinzufuegen";
            this.tsbtnArbeitszeitHinzufuegen.Size = new System.Drawing.Size(145, 22);
            this.tsbtnArbeitszeitHinzufuegen.Text = "Arbeitszeit hinzufügen";
            this.tsbtnArbeitszeitHinzufuegen.Click += new System.EventHandler(this.tsbtnArbeitszeitHinzufuegen_Click);
            // 
            // tpBilder
            // 
            this.tpBilder.Controls.Add(this.flpnlFotos);
            this.tpBilder.Controls.Add(this.toolStrip6);
            this.tpBilder.Location = new System.Drawing.Point(4, 22);
            this.tpBilder.Name = "tpBilder";
            this.tpBilder.Padding = new System.Windows.Forms.Padding(3);
            this.tpBilder.Size = new System.Drawing.Size(790, 873);
            this.tpBilder.TabIndex = 3;
            this.tpBilder.Text = "Bilder";
            this.tpBilder.UseVisualStyleBackColor = true;
            // 
            // flpnlFotos
            // 
            this.flpnlFotos.AutoScroll = true;
            this.flpnlFotos.BackColor = System.Drawing.Color.WhiteSmoke;
            this.flpnlFotos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpnlFotos.Location = new System.Drawing.Point(3, 28);
            this.flpnlFotos.Name = "flpnlFotos";
            this.flpnlFotos.Size = new System.Drawing.Size(784, 842);
            this.flpnlFotos.TabIndex = 31;
            this.flpnlFotos.Click += new System.EventHandler(this.flpnlFotos_Click);
            // 
            // toolStrip6
            // 
            this.toolStrip6.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip6.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnShowPhoto,
            this.tsbtnAddFoto,
            this.tsbtnDeleteFoto});
            this.toolStrip6.Location = new System.Drawing.Point(3, 3);
            this.toolStrip6.Name = "toolStrip6";
            this.toolStrip6.Size = new System.Drawing.Size(784, 25);
            this.toolStrip6.TabIndex = 30;
            this.toolStrip6.Text = "toolStrip6";
            // 
            // tsbtnShowPhoto
            // 
            this.tsbtnShowPhoto.Enabled = false;
            this.tsbtnShowPhoto.Image = global::TalviTec.Properties.Resources.f_folder;
            this.tsbtnShowPhoto.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnShowPhoto.Name = "tsbtnShowPhoto";
            this.tsbtnShowPhoto.Size = new System.Drawing.Size(101, 22);
            this.tsbtnShowPhoto.Text = "Foto anzeigen";
            this.tsbtnShowPhoto.Click += new System.EventHandler(this.tsbtnShowPhoto_click);
            // 
            // tsbtnAddFoto
            // 
            this.tsbtnAddFoto.Image = global::TalviTec.Properties.Resources.add;
            this.tsbtnAddFoto.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAddFoto.Name = "tsbtnAddFoto";
            this.tsbtnAddFoto.Size = new System.Drawing.Size(114, 22);
            this.tsbtnAddFoto.Text = "Foto hinzufügen";
            this.tsbtnAddFoto.Click += new System.EventHandler(this.tsbtnAddFoto_Click);
            // 
            // tsbtnDeleteFoto
            // 
            this.tsbtnDeleteFoto.Enabled = false;
            this.tsbtnDeleteFoto.Image = global::TalviTec.Properties.Resources.delete;
            this.tsbtnDeleteFoto.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnDeleteFoto.Name = "tsbtnDeleteFoto";
            this.tsbtnDeleteFoto.Size = new System.Drawing.Size(95, 22);
            this.tsbtnDeleteFoto.Text = "Foto löschen";
            this.tsbtnDeleteFoto.Click += new System.EventHandler(this.tsbtnDeleteFoto_Click);
            // 
            // tpKommentare
            // 
            this.tpKommentare.Controls.Add(this.flpKommentare);
            this.tpKommentare.Controls.Add(this.tsKommentare);
            this.tpKommentare.Location = new System.Drawing.Point(4, 22);
            this.tpKommentare.Name = "tpKommentare";
            this.tpKommentare.Padding = new System.Windows.Forms.Padding(3);
            this.tpKommentare.Size = new System.Drawing.Size(790, 873);
            this.tpKommentare.TabIndex = 5;
            this.tpKommentare.Text = "Kommentare";
            this.tpKommentare.UseVisualStyleBackColor = true;
            // 
            // flpKommentare
            // 
            this.flpKommentare.AutoScroll = true;
            this.flpKommentare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpKommentare.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpKommentare.Location = new System.Drawing.Point(3, 30);
            this.flpKommentare.Margin = new System.Windows.Forms.Padding(2);
            this.flpKommentare.Name = "flpKommentare";
            this.flpKommentare.Size = new System.Drawing.Size(784, 840);
            this.flpKommentare.TabIndex = 2;
            this.flpKommentare.WrapContents = false;
            // 
            // tsKommentare
            // 
            this.tsKommentare.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsKommentare.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tsKommentare.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnKommentarHinzufuegen});
            this.tsKommentare.Location = new System.Drawing.Point(3, 3);
            this.tsKommentare.Name = "tsKommentare";
            this.tsKommentare.Size = new System.Drawing.Size(784, 27);
            this.tsKommentare.TabIndex = 1;
            this.tsKommentare.Text = "toolStrip7";
            // 
            // tsbtnKommentarHinzufuegen
            // 
            this.tsbtnKommentarHinzufuegen.Image = global::TalviTec.Properties.Resources.comment_add;
            this.tsbtnKommentarHinzufuegen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnKommentarHinzufuegen.Name = "tsbtnKommentarHinzufuegen";
            this.tsbtnKommentarHinzufuegen.Size = new System.Drawing.Size(157, 24);
            this.tsbtnKommentarHinzufuegen.Tag = "KommentarHinzufuegen";
            this.tsbtnKommentarHinzufuegen.Text = "Kommentar hinzufügen";
            this.tsbtnKommentarHinzufuegen.Click += new System.EventHandler(this.tsbtnKommentarHinzufuegen_Click);
            // 
            // tpInterneNotizen
            // 
            this.tpInterneNotizen.Controls.Add(this.flpNotizen);
            this.tpInterneNotizen.Controls.Add(this.tsNotizen);
            this.tpInterneNotizen.Location = new System.Drawing.Point(4, 22);
            this.tpInterneNotizen.Name = "tpInterneNotizen";
            this.tpInterneNotizen.Padding = new System.Windows.Forms.Padding(3);
            this.tpInterneNotizen.Size = new System.Drawing.Size(790, 873);
            this.tpInterneNotizen.TabIndex = 6;
            this.tpInterneNotizen.Text = "Interne Notizen";
            this.tpInterneNotizen.UseVisualStyleBackColor = true;
            // 
            // flpNotizen
            // 
            this.flpNotizen.AutoScroll = true;
            this.flpNotizen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpNotizen.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpNotizen.Location = new System.Drawing.Point(3, 30);
            this.flpNotizen.Margin = new System.Windows.Forms.Padding(2);
            this.flpNotizen.Name = "flpNotizen";
            this.flpNotizen.Size = new System.Drawing.Size(784, 840);
            this.flpNotizen.TabIndex = 1;
            this.flpNotizen.WrapContents = false;
            // 
            // tsNotizen
            // 
            this.tsNotizen.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsNotizen.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tsNotizen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNotizHinzufuegen});
            this.tsNotizen.Location = new System.Drawing.Point(3, 3);
            this.tsNotizen.Name = "tsNotizen";
            this.tsNotizen.Size = new System.Drawing.Size(784, 27);
            this.tsNotizen.TabIndex = 1;
            this.tsNotizen.Text = "tsNotizen";
            // 
            // tsbtnNotizHinzufuegen
            // 
            this.tsbtnNotizHinzufuegen.Image = global::TalviTec.Properties.Resources.comment_add;
            this.tsbtnNotizHinzufuegen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnNotizHinzufuegen.Name = "tsbtnNotizHinzufuegen";
            this.tsbtnNotizHinzufuegen.Size = new System.Drawing.Size(122, 24);
            this.tsbtnNotizHinzufuegen.Tag = "NotizHinzufuegen";
            this.tsbtnNotizHinzufuegen.Text = "Notiz hinzufügen";
            this.tsbtnNotizHinzufuegen.Click += new System.EventHandler(this.tsbtnNotizHinzufuegen_Click);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fotoÖffnenToolStripMenuItem,
            this.tsmiFotoHinzufuegen,
            this.tsmiFotoEntfernen});
            this.contextMenuStrip2.Name = "contextMenuStrip1";
            this.contextMenuStrip2.Size = new System.Drawing.Size(166, 82);
            // 
            // fotoÖffnenToolStripMenuItem
            // 
            this.fotoÖffnenToolStripMenuItem.Image = global::TalviTec.Properties.Resources.f_folder;
            this.fotoÖffnenToolStripMenuItem.Name = "fotoÖffnenToolStripMenuItem";
            this.fotoÖffnenToolStripMenuItem.Size = new System.Drawing.Size(165, 26);
            this.fotoÖffnenToolStripMenuItem.Text = "Foto anzeigen";
            this.fotoÖffnenToolStripMenuItem.Click += new System.EventHandler(this.tsmiFotoOeffnen);
            // 
            // tsmiFotoHinzufuegen
            // 
            this.tsmiFotoHinzufuegen.Image = global::TalviTec.Properties.Resources.add;
            this.tsmiFotoHinzufuegen.Name = "tsmiFotoHinzufuegen";
            this.tsmiFotoHinzufuegen.Size = new System.Drawing.Size(165, 26);
            this.tsmiFotoHinzufuegen.Text = "Foto hinzufügen";
            this.tsmiFotoHinzufuegen.Click += new System.EventHandler(this.tsbtnAddFoto_Click);
            // 
            // tsmiFotoEntfernen
            // 
            this.tsmiFotoEntfernen.Image = global::TalviTec.Properties.Resources.delete;
            this.tsmiFotoEntfernen.Name = "tsmiFotoEntfernen";
            this.tsmiFotoEntfernen.Size = new System.Drawing.Size(165, 26);
            this.tsmiFotoEntfernen.Text = "Foto löschen";
            this.tsmiFotoEntfernen.Click += new System.EventHandler(this.tsbtnDeleteFoto_Click);
            // 
            // contextMenuStrip3
            // 
            this.contextMenuStrip3.Name = "contextMenuStrip3";
            this.contextMenuStrip3.Size = new System.Drawing.Size(61, 4);
            // 
            // contextMenuStrip4
            // 
            this.contextMenuStrip4.Name = "contextMenuStrip4";
            this.contextMenuStrip4.Size = new System.Drawing.Size(61, 4);
            // 
            // HZFMaterialMenge
            // 
            this.HZFMaterialMenge.BackColor = System.Drawing.Color.WhiteSmoke;
            this.HZFMaterialMenge.Begrenzung = false;
            this.HZFMaterialMenge.Berechtigt = true;
            this.HZFMaterialMenge.Bezeichnung = "Menge";
            this.HZFMaterialMenge.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.HZFMaterialMenge.ColorPflichtfeld2 = System.Drawing.Color.WhiteSmoke;
            this.HZFMaterialMenge.ForeColor = System.Drawing.SystemColors.ControlText;
            this.HZFMaterialMenge.IsDecimal = false;
            this.HZFMaterialMenge.Location = new System.Drawing.Point(33, 181);
            this.HZFMaterialMenge.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.HZFMaterialMenge.Name = "HZFMaterialMenge";
            this.HZFMaterialMenge.Pflichtfeld = false;
            this.HZFMaterialMenge.Sichtbar = true;
            this.HZFMaterialMenge.Size = new System.Drawing.Size(471, 24);
            this.HZFMaterialMenge.TabIndex = 27;
            this.HZFMaterialMenge.Wert = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.HZFMaterialMenge.HasChanged += new ZenraVo.CTR.ctrlZahlfeld.HasChangedEventHandler(this.MaterialEditChanged);
            // 
            // ctrlDetails
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1252, 1061);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.toolStrip2);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ctrlDetails";
            this.TabPageContextMenuStrip = this.contextMenuStrip1;
            this.TabText = "<inv_b>";
            this.Text = "Arbeitsbericht";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ctrlDetails_FormClosing);
            this.Load += new System.EventHandler(this.ctrlDetails_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.gbInformationen.ResumeLayout(false);
            this.gbInformationen.PerformLayout();
            this.gbErstannahme.ResumeLayout(false);
            this.gbErstannahme.PerformLayout();
            this.gbBearbeiter.ResumeLayout(false);
            this.gbBearbeiter.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.flpDaten.ResumeLayout(false);
            this.flpDaten.PerformLayout();
            this.gbAnlage.ResumeLayout(false);
            this.gbDurchfuehrung.ResumeLayout(false);
            this.Abschluss.ResumeLayout(false);
            this.gbAllgemein.ResumeLayout(false);
            this.gbStoerungsfelder.ResumeLayout(false);
            this.gbKostenpflicht.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbInfoPreis)).EndInit();
            this.gbMaterialEdit.ResumeLayout(false);
            this.flpMaterialEdit.ResumeLayout(false);
            this.flpMaterialEdit.PerformLayout();
            this.flpMaterialButtons.ResumeLayout(false);
            this.toolStrip4.ResumeLayout(false);
            this.toolStrip4.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbInfoStundensatz)).EndInit();
            this.gbZeitEdit.ResumeLayout(false);
            this.flpZeitEdit.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flpZeitButtons.ResumeLayout(false);
            this.toolStrip5.ResumeLayout(false);
            this.toolStrip5.PerformLayout();
            this.tpBilder.ResumeLayout(false);
            this.tpBilder.PerformLayout();
            this.toolStrip6.ResumeLayout(false);
            this.toolStrip6.PerformLayout();
            this.tpKommentare.ResumeLayout(false);
            this.tpKommentare.PerformLayout();
            this.tsKommentare.ResumeLayout(false);
            this.tsKommentare.PerformLayout();
            this.tpInterneNotizen.ResumeLayout(false);
            this.tpInterneNotizen.PerformLayout();
            this.tsNotizen.ResumeLayout(false);
            this.tsNotizen.PerformLayout();
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
