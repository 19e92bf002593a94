namespace ZenraVo.Forms.Verwaltung2.Benutzer
{
    partial class BenutzerDruckerVerwalten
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BenutzerDruckerVerwalten));
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.lnkStandarddrucker = new System.Windows.Forms.LinkLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.lnkRuecknahmebarcodesKK = new System.Windows.Forms.LinkLabel();
            this.lnkAusgabebarcodesKK = new System.Windows.Forms.LinkLabel();
            this.lnkStandardbarcodes = new System.Windows.Forms.LinkLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lnkDienstausweise = new System.Windows.Forms.LinkLabel();
            this.pbDeleteStandard = new System.Windows.Forms.PictureBox();
            this.pbDeleteStandardBarcode = new System.Windows.Forms.PictureBox();
            this.pbDeleteAusgabeKK = new System.Windows.Forms.PictureBox();
            this.pbDeleteRuecknahmeKK = new System.Windows.Forms.PictureBox();
            this.pbDeleteDienstausweise = new System.Windows.Forms.PictureBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tbBenutzer = new System.Windows.Forms.TabPage();
            this.tpArbeitsplatz = new System.Windows.Forms.TabPage();
            this.lnkDienstausweiseArbeitsplatz = new System.Windows.Forms.LinkLabel();
            this.lnkStandarddruckerArbeitsplatz = new System.Windows.Forms.LinkLabel();
            this.lnkRuecknahmebarcodesKKArbeitsplatz = new System.Windows.Forms.LinkLabel();
            this.lnkAusgabebarcodesKKArbeitsplatz = new System.Windows.Forms.LinkLabel();
            this.lnkStandardbarcodesArbeitsplatz = new System.Windows.Forms.LinkLabel();
            this.pbDeleteDienstausweiseArbeitsplatz = new System.Windows.Forms.PictureBox();
            this.pbDeleteStandardArbeitsplatz = new System.Windows.Forms.PictureBox();
            this.pbDeleteRuecknahmeKKArbeitsplatz = new System.Windows.Forms.PictureBox();
            this.pbDeleteStandardBarcodeArbeitsplatz = new System.Windows.Forms.PictureBox();
            this.pbDeleteAusgabeKKArbeitsplatz = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblDienstausweiseValue = new System.Windows.Forms.Label();
            this.lblRuecknahmebarcodesKKValue = new System.Windows.Forms.Label();
            this.lblAusgabebarcodesKKValue = new System.Windows.Forms.Label();
            this.lblStandardbarcodesValue = new System.Windows.Forms.Label();
            this.lblStandarddruckerValue = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.pbDeleteMitgliedsausweise = new System.Windows.Forms.PictureBox();
            this.lnkMitgliedsausweise = new System.Windows.Forms.LinkLabel();
            this.label17 = new System.Windows.Forms.Label();
            this.pbDeleteMitgliedsausweiseArbeitsplatz = new System.Windows.Forms.PictureBox();
            this.lnkMitgliedsausweiseArbeitsplatz = new System.Windows.Forms.LinkLabel();
            this.label18 = new System.Windows.Forms.Label();
            this.lblMitgliedsausweiseValue = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.lblPassbilderValue = new System.Windows.Forms.Label();
            this.pbDeletePassbilder = new System.Windows.Forms.PictureBox();
            this.lnkPassbilder = new System.Windows.Forms.LinkLabel();
            this.lnkPassbilderArbeitsplatz = new System.Windows.Forms.LinkLabel();
            this.pbDeletePassbilderArbeitsplatz = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbDeleteStandard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDeleteStandardBarcode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDeleteAusgabeKK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDeleteRuecknahmeKK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDeleteDienstausweise)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tbBenutzer.SuspendLayout();
            this.tpArbeitsplatz.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbDeleteDienstausweiseArbeitsplatz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDeleteStandardArbeitsplatz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDeleteRuecknahmeKKArbeitsplatz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDeleteStandardBarcodeArbeitsplatz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDeleteAusgabeKKArbeitsplatz)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbDeleteMitgliedsausweise)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDeleteMitgliedsausweiseArbeitsplatz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDeletePassbilder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDeletePassbilderArbeitsplatz)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAbbrechen
            // 
            resources.ApplyResources(this.btnAbbrechen, "btnAbbrechen");
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // lnkStandarddrucker
            // 
            resources.ApplyResources(this.lnkStandarddrucker, "lnkStandarddrucker");
            this.lnkStandarddrucker.LinkColor = System.Drawing.Color.Blue;
            this.lnkStandarddrucker.Name = "lnkStandarddrucker";
            this.lnkStandarddrucker.TabStop = true;
            this.lnkStandarddrucker.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkStandarddrucker_LinkClicked);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label4.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // lnkRuecknahmebarcodesKK
            // 
            resources.ApplyResources(this.lnkRuecknahmebarcodesKK, "lnkRuecknahmebarcodesKK");
            this.lnkRuecknahmebarcodesKK.LinkColor = System.Drawing.Color.Blue;
            this.lnkRuecknahmebarcodesKK.Name = "lnkRuecknahmebarcodesKK";
            this.lnkRuecknahmebarcodesKK.TabStop = true;
            this.lnkRuecknahmebarcodesKK.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkRuecknahmebarcodesKK_LinkClicked);
            // 
            // lnkAusgabebarcodesKK
            // 
            resources.ApplyResources(this.lnkAusgabebarcodesKK, "lnkAusgabebarcodesKK");
            this.lnkAusgabebarcodesKK.LinkColor = System.Drawing.Color.Blue;
            this.lnkAusgabebarcodesKK.Name = "lnkAusgabebarcodesKK";
            this.lnkAusgabebarcodesKK.TabStop = true;
            this.lnkAusgabebarcodesKK.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkAusgabebarcodesKK_LinkClicked);
            // 
            // lnkStandardbarcodes
            // 
            resources.ApplyResources(this.lnkStandardbarcodes, "lnkStandardbarcodes");
            this.lnkStandardbarcodes.LinkColor = System.Drawing.Color.Blue;
            this.lnkStandardbarcodes.Name = "lnkStandardbarcodes";
            this.lnkStandardbarcodes.TabStop = true;
            this.lnkStandardbarcodes.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkStandardbarcodes_LinkClicked);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label3.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label2.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label1.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label5.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // lnkDienstausweise
            // 
            resources.ApplyResources(this.lnkDienstausweise, "lnkDienstausweise");
            this.lnkDienstausweise.LinkColor = System.Drawing.Color.Blue;
            this.lnkDienstausweise.Name = "lnkDienstausweise";
            this.lnkDienstausweise.TabStop = true;
            this.lnkDienstausweise.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDienstausweise_LinkClicked);
            // 
            // pbDeleteStandard
            // 
            this.pbDeleteStandard.Image = global::ZenraVo.Properties.Resources.GlobalDelete;
            resources.ApplyResources(this.pbDeleteStandard, "pbDeleteStandard");
            this.pbDeleteStandard.Name = "pbDeleteStandard";
            this.pbDeleteStandard.TabStop = false;
            this.pbDeleteStandard.Click += new System.EventHandler(this.pbDeleteStandard_Click);
            // 
            // pbDeleteStandardBarcode
            // 
            this.pbDeleteStandardBarcode.Image = global::ZenraVo.Properties.Resources.GlobalDelete;
            resources.ApplyResources(this.pbDeleteStandardBarcode, "pbDeleteStandardBarcode");
            this.pbDeleteStandardBarcode.Name = "pbDeleteStandardBarcode";
            this.pbDeleteStandardBarcode.TabStop = false;
            this.pbDeleteStandardBarcode.Click += new System.EventHandler(this.pbDeleteStandardBarcode_Click);
            // 
            // pbDeleteAusgabeKK
            // 
            this.pbDeleteAusgabeKK.Image = global::ZenraVo.Properties.Resources.GlobalDelete;
            resources.ApplyResources(this.pbDeleteAusgabeKK, "pbDeleteAusgabeKK");
            this.pbDeleteAusgabeKK.Name = "pbDeleteAusgabeKK";
            this.pbDeleteAusgabeKK.TabStop = false;
            this.pbDeleteAusgabeKK.Click += new System.EventHandler(this.pbDeleteAusgabeKK_Click);
            // 
            // pbDeleteRuecknahmeKK
            // 
            this.pbDeleteRuecknahmeKK.Image = global::ZenraVo.Properties.Resources.GlobalDelete;
            resources.ApplyResources(this.pbDeleteRuecknahmeKK, "pbDeleteRuecknahmeKK");
            this.pbDeleteRuecknahmeKK.Name = "pbDeleteRuecknahmeKK";
            this.pbDeleteRuecknahmeKK.TabStop = false;
            this.pbDeleteRuecknahmeKK.Click += new System.EventHandler(this.pbDeleteRuecknahmeKK_Click);
            // 
            // pbDeleteDienstausweise
            // 
            this.pbDeleteDienstausweise.Image = global::ZenraVo.Properties.Resources.GlobalDelete;
            resources.ApplyResources(this.pbDeleteDienstausweise, "pbDeleteDienstausweise");
            this.pbDeleteDienstausweise.Name = "pbDeleteDienstausweise";
            this.pbDeleteDienstausweise.TabStop = false;
            this.pbDeleteDienstausweise.Click += new System.EventHandler(this.pbDeleteDienstausweise_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tbBenutzer);
            this.tabControl1.Controls.Add(this.tpArbeitsplatz);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tbBenutzer
            // 
            this.tbBenutzer.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbBenutzer.Controls.Add(this.lnkPassbilder);
            this.tbBenutzer.Controls.Add(this.pbDeletePassbilder);
            this.tbBenutzer.Controls.Add(this.label19);
            this.tbBenutzer.Controls.Add(this.lnkMitgliedsausweise);
            this.tbBenutzer.Controls.Add(this.pbDeleteMitgliedsausweise);
            this.tbBenutzer.Controls.Add(this.label16);
            this.tbBenutzer.Controls.Add(this.lnkDienstausweise);
            this.tbBenutzer.Controls.Add(this.lnkStandarddrucker);
            this.tbBenutzer.Controls.Add(this.lnkRuecknahmebarcodesKK);
            this.tbBenutzer.Controls.Add(this.lnkAusgabebarcodesKK);
            this.tbBenutzer.Controls.Add(this.lnkStandardbarcodes);
            this.tbBenutzer.Controls.Add(this.pbDeleteDienstausweise);
            this.tbBenutzer.Controls.Add(this.pbDeleteStandard);
            this.tbBenutzer.Controls.Add(this.pbDeleteRuecknahmeKK);
            this.tbBenutzer.Controls.Add(this.pbDeleteStandardBarcode);
            this.tbBenutzer.Controls.Add(this.pbDeleteAusgabeKK);
            this.tbBenutzer.Controls.Add(this.label1);
            this.tbBenutzer.Controls.Add(this.label2);
            this.tbBenutzer.Controls.Add(this.label3);
            this.tbBenutzer.Controls.Add(this.label4);
            this.tbBenutzer.Controls.Add(this.label5);
            resources.ApplyResources(this.tbBenutzer, "tbBenutzer");
            this.tbBenutzer.Name = "tbBenutzer";
            // 
            // tpArbeitsplatz
            // 
            this.tpArbeitsplatz.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tpArbeitsplatz.Controls.Add(this.lnkPassbilderArbeitsplatz);
            this.tpArbeitsplatz.Controls.Add(this.pbDeletePassbilderArbeitsplatz);
            this.tpArbeitsplatz.Controls.Add(this.label21);
            this.tpArbeitsplatz.Controls.Add(this.lnkMitgliedsausweiseArbeitsplatz);
            this.tpArbeitsplatz.Controls.Add(this.pbDeleteMitgliedsausweiseArbeitsplatz);
            this.tpArbeitsplatz.Controls.Add(this.label17);
            this.tpArbeitsplatz.Controls.Add(this.lnkDienstausweiseArbeitsplatz);
            this.tpArbeitsplatz.Controls.Add(this.lnkStandarddruckerArbeitsplatz);
            this.tpArbeitsplatz.Controls.Add(this.lnkRuecknahmebarcodesKKArbeitsplatz);
            this.tpArbeitsplatz.Controls.Add(this.lnkAusgabebarcodesKKArbeitsplatz);
            this.tpArbeitsplatz.Controls.Add(this.lnkStandardbarcodesArbeitsplatz);
            this.tpArbeitsplatz.Controls.Add(this.pbDeleteDienstausweiseArbeitsplatz);
            this.tpArbeitsplatz.Controls.Add(this.pbDeleteStandardArbeitsplatz);
            this.tpArbeitsplatz.Controls.Add(this.pbDeleteRuecknahmeKKArbeitsplatz);
            this.tpArbeitsplatz.Controls.Add(this.pbDeleteStandardBarcodeArbeitsplatz);
            this.tpArbeitsplatz.Controls.Add(this.pbDeleteAusgabeKKArbeitsplatz);
            this.tpArbeitsplatz.Controls.Add(this.label6);
            this.tpArbeitsplatz.Controls.Add(this.label7);
            this.tpArbeitsplatz.Controls.Add(this.label8);
            this.tpArbeitsplatz.Controls.Add(this.label9);
            this.tpArbeitsplatz.Controls.Add(this.label10);
            resources.ApplyResources(this.tpArbeitsplatz, "tpArbeitsplatz");
            this.tpArbeitsplatz.Name = "tpArbeitsplatz";
            // 
            // lnkDienstausweiseArbeitsplatz
            // 
            resources.ApplyResources(this.lnkDienstausweiseArbeitsplatz, "lnkDienstausweiseArbeitsplatz");
            this.lnkDienstausweiseArbeitsplatz.LinkColor = System.Drawing.Color.Blue;
            this.lnkDienstausweiseArbeitsplatz.Name = "lnkDienstausweiseArbeitsplatz";
            this.lnkDienstausweiseArbeitsplatz.TabStop = true;
            this.lnkDienstausweiseArbeitsplatz.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDienstausweiseArbeitsplatz_LinkClicked);
            // 
            // lnkStandarddruckerArbeitsplatz
            // 
            resources.ApplyResources(this.lnkStandarddruckerArbeitsplatz, "lnkStandarddruckerArbeitsplatz");
            this.lnkStandarddruckerArbeitsplatz.LinkColor = System.Drawing.Color.Blue;
            this.lnkStandarddruckerArbeitsplatz.Name = "lnkStandarddruckerArbeitsplatz";
            this.lnkStandarddruckerArbeitsplatz.TabStop = true;
            this.lnkStandarddruckerArbeitsplatz.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkStandarddruckerArbeitsplatz_LinkClicked);
            // 
            // lnkRuecknahmebarcodesKKArbeitsplatz
            // 
            resources.ApplyResources(this.lnkRuecknahmebarcodesKKArbeitsplatz, "lnkRuecknahmebarcodesKKArbeitsplatz");
            this.lnkRuecknahmebarcodesKKArbeitsplatz.LinkColor = System.Drawing.Color.Blue;
            this.lnkRuecknahmebarcodesKKArbeitsplatz.Name = "lnkRuecknahmebarcodesKKArbeitsplatz";
            this.lnkRuecknahmebarcodesKKArbeitsplatz.TabStop = true;
            this.lnkRuecknahmebarcodesKKArbeitsplatz.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkRuecknahmebarcodesKKArbeitsplatz_LinkClicked);
            // 
            // lnkAusgabebarcodesKKArbeitsplatz
            // 
            resources.ApplyResources(this.lnkAusgabebarcodesKKArbeitsplatz, "lnkAusgabebarcodesKKArbeitsplatz");
            this.lnkAusgabebarcodesKKArbeitsplatz.LinkColor = System.Drawing.Color.Blue;
            this.lnkAusgabebarcodesKKArbeitsplatz.Name = "lnkAusgabebarcodesKKArbeitsplatz";
            this.lnkAusgabebarcodesKKArbeitsplatz.TabStop = true;
            this.lnkAusgabebarcodesKKArbeitsplatz.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkAusgabebarcodesKKArbeitsplatz_LinkClicked);
            // 
            // lnkStandardbarcodesArbeitsplatz
            // 
            resources.ApplyResources(this.lnkStandardbarcodesArbeitsplatz, "lnkStandardbarcodesArbeitsplatz");
            this.lnkStandardbarcodesArbeitsplatz.LinkColor = System.Drawing.Color.Blue;
            this.lnkStandardbarcodesArbeitsplatz.Name = "lnkStandardbarcodesArbeitsplatz";
            this.lnkStandardbarcodesArbeitsplatz.TabStop = true;
            this.lnkStandardbarcodesArbeitsplatz.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkStandardbarcodesArbeitsplatz_LinkClicked);
            // 
            // pbDeleteDienstausweiseArbeitsplatz
            // 
            this.pbDeleteDienstausweiseArbeitsplatz.Image = global::ZenraVo.Properties.Resources.GlobalDelete;
            resources.ApplyResources(this.pbDeleteDienstausweiseArbeitsplatz, "pbDeleteDienstausweiseArbeitsplatz");
            this.pbDeleteDienstausweiseArbeitsplatz.Name = "pbDeleteDienstausweiseArbeitsplatz";
            this.pbDeleteDienstausweiseArbeitsplatz.TabStop = false;
            this.pbDeleteDienstausweiseArbeitsplatz.Click += new System.EventHandler(this.pbDeleteDienstausweiseArbeitsplatz_Click);
            // 
            // pbDeleteStandardArbeitsplatz
            // 
            this.pbDeleteStandardArbeitsplatz.Image = global::ZenraVo.Properties.Resources.GlobalDelete;
            resources.ApplyResources(this.pbDeleteStandardArbeitsplatz, "pbDeleteStandardArbeitsplatz");
            this.pbDeleteStandardArbeitsplatz.Name = "pbDeleteStandardArbeitsplatz";
            this.pbDeleteStandardArbeitsplatz.TabStop = false;
            this.pbDeleteStandardArbeitsplatz.Click += new System.EventHandler(this.pbDeleteStandardArbeitsplatz_Click);
            // 
            // pbDeleteRuecknahmeKKArbeitsplatz
            // 
            this.pbDeleteRuecknahmeKKArbeitsplatz.Image = global::ZenraVo.Properties.Resources.GlobalDelete;
            resources.ApplyResources(this.pbDeleteRuecknahmeKKArbeitsplatz, "pbDeleteRuecknahmeKKArbeitsplatz");
            this.pbDeleteRuecknahmeKKArbeitsplatz.Name = "pbDeleteRuecknahmeKKArbeitsplatz";
            this.pbDeleteRuecknahmeKKArbeitsplatz.TabStop = false;
            this.pbDeleteRuecknahmeKKArbeitsplatz.Click += new System.EventHandler(this.pbDeleteRuecknahmeKKArbeitsplatz_Click);
            // 
            // pbDeleteStandardBarcodeArbeitsplatz
            // 
            this.pbDeleteStandardBarcodeArbeitsplatz.Image = global::ZenraVo.Properties.Resources.GlobalDelete;
            resources.ApplyResources(this.pbDeleteStandardBarcodeArbeitsplatz, "pbDeleteStandardBarcodeArbeitsplatz");
            this.pbDeleteStandardBarcodeArbeitsplatz.Name = "pbDeleteStandardBarcodeArbeitsplatz";
            this.pbDeleteStandardBarcodeArbeitsplatz.TabStop = false;
            this.pbDeleteStandardBarcodeArbeitsplatz.Click += new System.EventHandler(this.pbDeleteStandardBarcodeArbeitsplatz_Click);
            // 
            // pbDeleteAusgabeKKArbeitsplatz
            // 
            this.pbDeleteAusgabeKKArbeitsplatz.Image = global::ZenraVo.Properties.Resources.GlobalDelete;
            resources.ApplyResources(this.pbDeleteAusgabeKKArbeitsplatz, "pbDeleteAusgabeKKArbeitsplatz");
            this.pbDeleteAusgabeKKArbeitsplatz.Name = "pbDeleteAusgabeKKArbeitsplatz";
            this.pbDeleteAusgabeKKArbeitsplatz.TabStop = false;
            this.pbDeleteAusgabeKKArbeitsplatz.Click += new System.EventHandler(this.pbDeleteAusgabeKKArbeitsplatz_Click);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label6.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label7.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label8.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label9.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label10.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label11.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblPassbilderValue);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.lblMitgliedsausweiseValue);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.lblDienstausweiseValue);
            this.groupBox1.Controls.Add(this.lblRuecknahmebarcodesKKValue);
            this.groupBox1.Controls.Add(this.lblAusgabebarcodesKKValue);
            this.groupBox1.Controls.Add(this.lblStandardbarcodesValue);
            this.groupBox1.Controls.Add(this.lblStandarddruckerValue);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.label11);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // lblDienstausweiseValue
            // 
            this.lblDienstausweiseValue.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblDienstausweiseValue.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblDienstausweiseValue, "lblDienstausweiseValue");
            this.lblDienstausweiseValue.Name = "lblDienstausweiseValue";
            // 
            // lblRuecknahmebarcodesKKValue
            // 
            this.lblRuecknahmebarcodesKKValue.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblRuecknahmebarcodesKKValue.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblRuecknahmebarcodesKKValue, "lblRuecknahmebarcodesKKValue");
            this.lblRuecknahmebarcodesKKValue.Name = "lblRuecknahmebarcodesKKValue";
            // 
            // lblAusgabebarcodesKKValue
            // 
            this.lblAusgabebarcodesKKValue.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblAusgabebarcodesKKValue.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblAusgabebarcodesKKValue, "lblAusgabebarcodesKKValue");
            this.lblAusgabebarcodesKKValue.Name = "lblAusgabebarcodesKKValue";
            // 
            // lblStandardbarcodesValue
            // 
            this.lblStandardbarcodesValue.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblStandardbarcodesValue.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblStandardbarcodesValue, "lblStandardbarcodesValue");
            this.lblStandardbarcodesValue.Name = "lblStandardbarcodesValue";
            // 
            // lblStandarddruckerValue
            // 
            this.lblStandarddruckerValue.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblStandarddruckerValue.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblStandarddruckerValue, "lblStandarddruckerValue");
            this.lblStandarddruckerValue.Name = "lblStandarddruckerValue";
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label12.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label13.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label14.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label15.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label16.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // pbDeleteMitgliedsausweise
            // 
            this.pbDeleteMitgliedsausweise.Image = global::ZenraVo.Properties.Resources.GlobalDelete;
            resources.ApplyResources(this.pbDeleteMitgliedsausweise, "pbDeleteMitgliedsausweise");
            this.pbDeleteMitgliedsausweise.Name = "pbDeleteMitgliedsausweise";
            this.pbDeleteMitgliedsausweise.TabStop = false;
            this.pbDeleteMitgliedsausweise.Click += new System.EventHandler(this.pbDeleteMitgliedsausweise_Click);
            // 
            // lnkMitgliedsausweise
            // 
            resources.ApplyResources(this.lnkMitgliedsausweise, "lnkMitgliedsausweise");
            this.lnkMitgliedsausweise.LinkColor = System.Drawing.Color.Blue;
            this.lnkMitgliedsausweise.Name = "lnkMitgliedsausweise";
            this.lnkMitgliedsausweise.TabStop = true;
            this.lnkMitgliedsausweise.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkMitgliedsausweise_LinkClicked);
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label17.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // pbDeleteMitgliedsausweiseArbeitsplatz
            // 
            this.pbDeleteMitgliedsausweiseArbeitsplatz.Image = global::ZenraVo.Properties.Resources.GlobalDelete;
            resources.ApplyResources(this.pbDeleteMitgliedsausweiseArbeitsplatz, "pbDeleteMitgliedsausweiseArbeitsplatz");
            this.pbDeleteMitgliedsausweiseArbeitsplatz.Name = "pbDeleteMitgliedsausweiseArbeitsplatz";
            this.pbDeleteMitgliedsausweiseArbeitsplatz.TabStop = false;
            this.pbDeleteMitgliedsausweiseArbeitsplatz.Click += new System.EventHandler(this.pbDeleteMitgliedsausweiseArbeitsplatz_Click);
            // 
            // lnkMitgliedsausweiseArbeitsplatz
            // 
            resources.ApplyResources(this.lnkMitgliedsausweiseArbeitsplatz, "lnkMitgliedsausweiseArbeitsplatz");
            this.lnkMitgliedsausweiseArbeitsplatz.LinkColor = System.Drawing.Color.Blue;
            this.lnkMitgliedsausweiseArbeitsplatz.Name = "lnkMitgliedsausweiseArbeitsplatz";
            this.lnkMitgliedsausweiseArbeitsplatz.TabStop = true;
            this.lnkMitgliedsausweiseArbeitsplatz.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkMitgliedsausweiseArbeitsplatz_LinkClicked);
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label18.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // lblMitgliedsausweiseValue
            // 
            this.lblMitgliedsausweiseValue.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblMitgliedsausweiseValue.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblMitgliedsausweiseValue, "lblMitgliedsausweiseValue");
            this.lblMitgliedsausweiseValue.Name = "lblMitgliedsausweiseValue";
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label19.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label20.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label21
            // 
            this.label21.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label21.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // lblPassbilderValue
            // 
            this.lblPassbilderValue.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblPassbilderValue.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblPassbilderValue, "lblPassbilderValue");
            this.lblPassbilderValue.Name = "lblPassbilderValue";
            // 
            // pbDeletePassbilder
            // 
            this.pbDeletePassbilder.Image = global::ZenraVo.Properties.Resources.GlobalDelete;
            resources.ApplyResources(this.pbDeletePassbilder, "pbDeletePassbilder");
            this.pbDeletePassbilder.Name = "pbDeletePassbilder";
            this.pbDeletePassbilder.TabStop = false;
            this.pbDeletePassbilder.Click += new System.EventHandler(this.pbDeletePassbilder_Click);
            // 
            // lnkPassbilder
            // 
            resources.ApplyResources(this.lnkPassbilder, "lnkPassbilder");
            this.lnkPassbilder.LinkColor = System.Drawing.Color.Blue;
            this.lnkPassbilder.Name = "lnkPassbilder";
            this.lnkPassbilder.TabStop = true;
            this.lnkPassbilder.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkPassbilder_LinkClicked);
            // 
            // lnkPassbilderArbeitsplatz
            // 
            resources.ApplyResources(this.lnkPassbilderArbeitsplatz, "lnkPassbilderArbeitsplatz");
            this.lnkPassbilderArbeitsplatz.LinkColor = System.Drawing.Color.Blue;
            this.lnkPassbilderArbeitsplatz.Name = "lnkPassbilderArbeitsplatz";
            this.lnkPassbilderArbeitsplatz.TabStop = true;
            this.lnkPassbilderArbeitsplatz.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkPassbilderArbeitsplatz_LinkClicked);
            // 
            // pbDeletePassbilderArbeitsplatz
            // 
            this.pbDeletePassbilderArbeitsplatz.Image = global::ZenraVo.Properties.Resources.GlobalDelete;
            resources.ApplyResources(this.pbDeletePassbilderArbeitsplatz, "pbDeletePassbilderArbeitsplatz");
            this.pbDeletePassbilderArbeitsplatz.Name = "pbDeletePassbilderArbeitsplatz";
            this.pbDeletePassbilderArbeitsplatz.TabStop = false;
            this.pbDeletePassbilderArbeitsplatz.Click += new System.EventHandler(this.pbDeletePassbilderArbeitsplatz_Click);
            // 
            // BenutzerDruckerVerwalten
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BenutzerDruckerVerwalten";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.pbDeleteStandard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDeleteStandardBarcode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDeleteAusgabeKK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDeleteRuecknahmeKK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDeleteDienstausweise)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tbBenutzer.ResumeLayout(false);
            this.tpArbeitsplatz.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbDeleteDienstausweiseArbeitsplatz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDeleteStandardArbeitsplatz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDeleteRuecknahmeKKArbeitsplatz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDeleteStandardBarcodeArbeitsplatz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDeleteAusgabeKKArbeitsplatz)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbDeleteMitgliedsausweise)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDeleteMitgliedsausweiseArbeitsplatz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDeletePassbilder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDeletePassbilderArbeitsplatz)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnAbbrechen;
        private System.Windows.Forms.LinkLabel lnkStandarddrucker;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.LinkLabel lnkRuecknahmebarcodesKK;
        private System.Windows.Forms.LinkLabel lnkAusgabebarcodesKK;
        private System.Windows.Forms.LinkLabel lnkStandardbarcodes;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.LinkLabel lnkDienstausweise;
        private System.Windows.Forms.PictureBox pbDeleteStandard;
        private System.Windows.Forms.PictureBox pbDeleteStandardBarcode;
        private System.Windows.Forms.PictureBox pbDeleteAusgabeKK;
        private System.Windows.Forms.PictureBox pbDeleteRuecknahmeKK;
        private System.Windows.Forms.PictureBox pbDeleteDienstausweise;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tbBenutzer;
        private System.Windows.Forms.TabPage tpArbeitsplatz;
        private System.Windows.Forms.LinkLabel lnkDienstausweiseArbeitsplatz;
        private System.Windows.Forms.LinkLabel lnkStandarddruckerArbeitsplatz;
        private System.Windows.Forms.LinkLabel lnkRuecknahmebarcodesKKArbeitsplatz;
        private System.Windows.Forms.LinkLabel lnkAusgabebarcodesKKArbeitsplatz;
        private System.Windows.Forms.LinkLabel lnkStandardbarcodesArbeitsplatz;
        private System.Windows.Forms.PictureBox pbDeleteDienstausweiseArbeitsplatz;
        private System.Windows.Forms.PictureBox pbDeleteStandardArbeitsplatz;
        private System.Windows.Forms.PictureBox pbDeleteRuecknahmeKKArbeitsplatz;
        private System.Windows.Forms.PictureBox pbDeleteStandardBarcodeArbeitsplatz;
        private System.Windows.Forms.PictureBox pbDeleteAusgabeKKArbeitsplatz;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lblDienstausweiseValue;
        private System.Windows.Forms.Label lblRuecknahmebarcodesKKValue;
        private System.Windows.Forms.Label lblAusgabebarcodesKKValue;
        private System.Windows.Forms.Label lblStandardbarcodesValue;
        private System.Windows.Forms.Label lblStandarddruckerValue;
        private System.Windows.Forms.LinkLabel lnkMitgliedsausweise;
        private System.Windows.Forms.PictureBox pbDeleteMitgliedsausweise;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.PictureBox pbDeleteMitgliedsausweiseArbeitsplatz;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.LinkLabel lnkMitgliedsausweiseArbeitsplatz;
        private System.Windows.Forms.Label lblMitgliedsausweiseValue;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.LinkLabel lnkPassbilder;
        private System.Windows.Forms.PictureBox pbDeletePassbilder;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label lblPassbilderValue;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.LinkLabel lnkPassbilderArbeitsplatz;
        private System.Windows.Forms.PictureBox pbDeletePassbilderArbeitsplatz;
    }
}
