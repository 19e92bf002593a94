namespace ZenraVo.Forms.Verwaltung2.Benutzer
{
    partial class BenutzerVerwalten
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BenutzerVerwalten));
            this.btnAktion = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.cb_Startmodule = new System.Windows.Forms.ComboBox();
            this.lbl_Startmodul = new System.Windows.Forms.Label();
            this.btn_GenerateBarcode = new System.Windows.Forms.Button();
            this.feld_Barcode = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldAktiv = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldAutologin = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldTelefon = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldEmail = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldNTAccount = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldPasswort = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldLoginAccount = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldNachname = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldVorname = new ZenraVo.CTR.HuDatenfeldDyn();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpStammdaten = new System.Windows.Forms.TabPage();
            this.hdfPersonal = new ZenraVo.CTR.HuDatenfeldDyn();
            this.tpDrucker = new System.Windows.Forms.TabPage();
            this.lnkDienstausweise = new System.Windows.Forms.LinkLabel();
            this.label5 = new System.Windows.Forms.Label();
            this.lnkStandarddrucker = new System.Windows.Forms.LinkLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.lnkRuecknahmebarcodesKK = new System.Windows.Forms.LinkLabel();
            this.lnkAusgabebarcodesKK = new System.Windows.Forms.LinkLabel();
            this.lnkStandardbarcodes = new System.Windows.Forms.LinkLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.feldLDAP = new ZenraVo.CTR.HuDatenfeldDyn();
            this.tabControl1.SuspendLayout();
            this.tpStammdaten.SuspendLayout();
            this.tpDrucker.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAktion
            // 
            resources.ApplyResources(this.btnAktion, "btnAktion");
            this.btnAktion.Name = "btnAktion";
            this.btnAktion.UseVisualStyleBackColor = true;
            this.btnAktion.Click += new System.EventHandler(this.btnAktion_Click);
            // 
            // btnAbbrechen
            // 
            resources.ApplyResources(this.btnAbbrechen, "btnAbbrechen");
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // cb_Startmodule
            // 
            this.cb_Startmodule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cb_Startmodule, "cb_Startmodule");
            this.cb_Startmodule.Name = "cb_Startmodule";
            this.cb_Startmodule.SelectedIndexChanged += new System.EventHandler(this.something_HasChanged);
            // 
            // lbl_Startmodul
            // 
            this.lbl_Startmodul.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_Startmodul.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lbl_Startmodul, "lbl_Startmodul");
            this.lbl_Startmodul.Name = "lbl_Startmodul";
            // 
            // btn_GenerateBarcode
            // 
            resources.ApplyResources(this.btn_GenerateBarcode, "btn_GenerateBarcode");
            this.btn_GenerateBarcode.Image = ZenraVo.Properties.Resources.f_cog;
            this.btn_GenerateBarcode.Name = "btn_GenerateBarcode";
            this.btn_GenerateBarcode.UseVisualStyleBackColor = true;
            this.btn_GenerateBarcode.Click += new System.EventHandler(this.btn_GenerateBarcode_Click);
            // 
            // feld_Barcode
            // 
            this.feld_Barcode.Anzahl_Zeilen = 1;
            this.feld_Barcode.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feld_Barcode.AuswahlBoxSQL = null;
            this.feld_Barcode.AuswahlBoxSQLSpalteID = null;
            this.feld_Barcode.AuswahlBoxSQLSpaltenVisible = null;
            this.feld_Barcode.AuswahlBoxSQLSpalteVALUE = null;
            this.feld_Barcode.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feld_Barcode.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feld_Barcode.Berechtigt = true;
            resources.ApplyResources(this.feld_Barcode, "feld_Barcode");
            this.feld_Barcode.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feld_Barcode.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feld_Barcode.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(255, 255, 128);
            this.feld_Barcode.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feld_Barcode.DatenTyp = "VARCHAR";
            this.feld_Barcode.Default = null;
            this.feld_Barcode.Editierbar = true;
            this.feld_Barcode.FeldDefinitionID = 0;
            this.feld_Barcode.Maskiert = true;
            this.feld_Barcode.MaximaleBreite = false;
            this.feld_Barcode.MaxLength = 20;
            this.feld_Barcode.Name = "feld_Barcode";
            this.feld_Barcode.Pflichtfeld = false;
            this.feld_Barcode.Regel = null;
            this.feld_Barcode.RegelToolTip = null;
            this.feld_Barcode.Sichtbar = true;
            this.feld_Barcode.Spaltenname = "";
            this.feld_Barcode.Wert = null;
            this.feld_Barcode.WertID = null;
            this.feld_Barcode.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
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
            resources.ApplyResources(this.feldAktiv, "feldAktiv");
            this.feldAktiv.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldAktiv.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldAktiv.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(255, 255, 128);
            this.feldAktiv.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldAktiv.DatenTyp = "bit";
            this.feldAktiv.Default = null;
            this.feldAktiv.Editierbar = true;
            this.feldAktiv.FeldDefinitionID = 0;
            this.feldAktiv.Maskiert = false;
            this.feldAktiv.MaximaleBreite = false;
            this.feldAktiv.MaxLength = 100;
            this.feldAktiv.Name = "feldAktiv";
            this.feldAktiv.Pflichtfeld = false;
            this.feldAktiv.Regel = null;
            this.feldAktiv.RegelToolTip = null;
            this.feldAktiv.Sichtbar = true;
            this.feldAktiv.Spaltenname = "";
            this.feldAktiv.Wert = null;
            this.feldAktiv.WertID = null;
            this.feldAktiv.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            // 
            // feldAutologin
            // 
            this.feldAutologin.Anzahl_Zeilen = 1;
            this.feldAutologin.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldAutologin.AuswahlBoxSQL = null;
            this.feldAutologin.AuswahlBoxSQLSpalteID = null;
            this.feldAutologin.AuswahlBoxSQLSpaltenVisible = null;
            this.feldAutologin.AuswahlBoxSQLSpalteVALUE = null;
            this.feldAutologin.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feldAutologin.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldAutologin.Berechtigt = true;
            resources.ApplyResources(this.feldAutologin, "feldAutologin");
            this.feldAutologin.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldAutologin.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldAutologin.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(255, 255, 128);
            this.feldAutologin.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldAutologin.DatenTyp = "bit";
            this.feldAutologin.Default = null;
            this.feldAutologin.Editierbar = true;
            this.feldAutologin.FeldDefinitionID = 0;
            this.feldAutologin.Maskiert = false;
            this.feldAutologin.MaximaleBreite = false;
            this.feldAutologin.MaxLength = 100;
            this.feldAutologin.Name = "feldAutologin";
            this.feldAutologin.Pflichtfeld = false;
            this.feldAutologin.Regel = null;
            this.feldAutologin.RegelToolTip = null;
            this.feldAutologin.Sichtbar = true;
            this.feldAutologin.Spaltenname = "";
            this.feldAutologin.Wert = null;
            this.feldAutologin.WertID = null;
            this.feldAutologin.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            // 
            // feldTelefon
            // 
            this.feldTelefon.Anzahl_Zeilen = 1;
            this.feldTelefon.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldTelefon.AuswahlBoxSQL = null;
            this.feldTelefon.AuswahlBoxSQLSpalteID = null;
            this.feldTelefon.AuswahlBoxSQLSpaltenVisible = null;
            this.feldTelefon.AuswahlBoxSQLSpalteVALUE = null;
            this.feldTelefon.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feldTelefon.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldTelefon.Berechtigt = true;
            resources.ApplyResources(this.feldTelefon, "feldTelefon");
            this.feldTelefon.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldTelefon.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldTelefon.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(255, 255, 128);
            this.feldTelefon.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldTelefon.DatenTyp = "VARCHAR";
            this.feldTelefon.Default = null;
            this.feldTelefon.Editierbar = true;
            this.feldTelefon.FeldDefinitionID = 0;
            this.feldTelefon.Maskiert = false;
            this.feldTelefon.MaximaleBreite = false;
            this.feldTelefon.MaxLength = 149;
            this.feldTelefon.Name = "feldTelefon";
            this.feldTelefon.Pflichtfeld = false;
            this.feldTelefon.Regel = null;
            this.feldTelefon.RegelToolTip = null;
            this.feldTelefon.Sichtbar = true;
            this.feldTelefon.Spaltenname = "";
            this.feldTelefon.Wert = null;
            this.feldTelefon.WertID = null;
            this.feldTelefon.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            // 
            // feldEmail
            // 
            this.feldEmail.Anzahl_Zeilen = 1;
            this.feldEmail.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldEmail.AuswahlBoxSQL = null;
            this.feldEmail.AuswahlBoxSQLSpalteID = null;
            this.feldEmail.AuswahlBoxSQLSpaltenVisible = null;
            this.feldEmail.AuswahlBoxSQLSpalteVALUE = null;
            this.feldEmail.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feldEmail.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldEmail.Berechtigt = true;
            resources.ApplyResources(this.feldEmail, "feldEmail");
            this.feldEmail.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldEmail.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldEmail.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(255, 255, 128);
            this.feldEmail.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldEmail.DatenTyp = "VARCHAR";
            this.feldEmail.Default = null;
            this.feldEmail.Editierbar = true;
            this.feldEmail.FeldDefinitionID = 0;
            this.feldEmail.Maskiert = false;
            this.feldEmail.MaximaleBreite = false;
            this.feldEmail.MaxLength = 149;
            this.feldEmail.Name = "feldEmail";
            this.feldEmail.Pflichtfeld = false;
            this.feldEmail.Regel = null;
            this.feldEmail.RegelToolTip = null;
            this.feldEmail.Sichtbar = true;
            this.feldEmail.Spaltenname = "";
            this.feldEmail.Wert = null;
            this.feldEmail.WertID = null;
            this.feldEmail.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            // 
            // feldNTAccount
            // 
            this.feldNTAccount.Anzahl_Zeilen = 1;
            this.feldNTAccount.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldNTAccount.AuswahlBoxSQL = null;
            this.feldNTAccount.AuswahlBoxSQLSpalteID = null;
            this.feldNTAccount.AuswahlBoxSQLSpaltenVisible = null;
            this.feldNTAccount.AuswahlBoxSQLSpalteVALUE = null;
            this.feldNTAccount.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feldNTAccount.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldNTAccount.Berechtigt = true;
            resources.ApplyResources(this.feldNTAccount, "feldNTAccount");
            this.feldNTAccount.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldNTAccount.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldNTAccount.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(255, 255, 128);
            this.feldNTAccount.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldNTAccount.DatenTyp = "VARCHAR";
            this.feldNTAccount.Default = null;
            this.feldNTAccount.Editierbar = true;
            this.feldNTAccount.FeldDefinitionID = 0;
            this.feldNTAccount.Maskiert = false;
            this.feldNTAccount.MaximaleBreite = false;
            this.feldNTAccount.MaxLength = 149;
            this.feldNTAccount.Name = "feldNTAccount";
            this.feldNTAccount.Pflichtfeld = false;
            this.feldNTAccount.Regel = null;
            this.feldNTAccount.RegelToolTip = null;
            this.feldNTAccount.Sichtbar = true;
            this.feldNTAccount.Spaltenname = "";
            this.feldNTAccount.Wert = null;
            this.feldNTAccount.WertID = null;
            this.feldNTAccount.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            // 
            // feldPasswort
            // 
            this.feldPasswort.Anzahl_Zeilen = 1;
            this.feldPasswort.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldPasswort.AuswahlBoxSQL = null;
            this.feldPasswort.AuswahlBoxSQLSpalteID = null;
            this.feldPasswort.AuswahlBoxSQLSpaltenVisible = null;
            this.feldPasswort.AuswahlBoxSQLSpalteVALUE = null;
            this.feldPasswort.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feldPasswort.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldPasswort.Berechtigt = true;
            resources.ApplyResources(this.feldPasswort, "feldPasswort");
            this.feldPasswort.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldPasswort.ColorPflichtfeld1 = System.Drawing.Color.White;
            this.feldPasswort.ColorPflichtfeld2 = System.Drawing.Color.White;
            this.feldPasswort.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldPasswort.DatenTyp = "VARCHAR";
            this.feldPasswort.Default = null;
            this.feldPasswort.Editierbar = true;
            this.feldPasswort.FeldDefinitionID = 0;
            this.feldPasswort.Maskiert = true;
            this.feldPasswort.MaximaleBreite = false;
            this.feldPasswort.MaxLength = 149;
            this.feldPasswort.Name = "feldPasswort";
            this.feldPasswort.Pflichtfeld = true;
            this.feldPasswort.Regel = null;
            this.feldPasswort.RegelToolTip = null;
            this.feldPasswort.Sichtbar = true;
            this.feldPasswort.Spaltenname = "";
            this.feldPasswort.Wert = null;
            this.feldPasswort.WertID = null;
            this.feldPasswort.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            // 
            // feldLoginAccount
            // 
            this.feldLoginAccount.Anzahl_Zeilen = 1;
            this.feldLoginAccount.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldLoginAccount.AuswahlBoxSQL = null;
            this.feldLoginAccount.AuswahlBoxSQLSpalteID = null;
            this.feldLoginAccount.AuswahlBoxSQLSpaltenVisible = null;
            this.feldLoginAccount.AuswahlBoxSQLSpalteVALUE = null;
            this.feldLoginAccount.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feldLoginAccount.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldLoginAccount.Berechtigt = true;
            resources.ApplyResources(this.feldLoginAccount, "feldLoginAccount");
            this.feldLoginAccount.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldLoginAccount.ColorPflichtfeld1 = System.Drawing.Color.White;
            this.feldLoginAccount.ColorPflichtfeld2 = System.Drawing.Color.White;
            this.feldLoginAccount.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldLoginAccount.DatenTyp = "VARCHAR";
            this.feldLoginAccount.Default = null;
            this.feldLoginAccount.Editierbar = true;
            this.feldLoginAccount.FeldDefinitionID = 0;
            this.feldLoginAccount.Maskiert = false;
            this.feldLoginAccount.MaximaleBreite = false;
            this.feldLoginAccount.MaxLength = 149;
            this.feldLoginAccount.Name = "feldLoginAccount";
            this.feldLoginAccount.Pflichtfeld = true;
            this.feldLoginAccount.Regel = null;
            this.feldLoginAccount.RegelToolTip = null;
            this.feldLoginAccount.Sichtbar = true;
            this.feldLoginAccount.Spaltenname = "";
            this.feldLoginAccount.Wert = null;
            this.feldLoginAccount.WertID = null;
            this.feldLoginAccount.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            // 
            // feldNachname
            // 
            this.feldNachname.Anzahl_Zeilen = 1;
            this.feldNachname.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldNachname.AuswahlBoxSQL = null;
            this.feldNachname.AuswahlBoxSQLSpalteID = null;
            this.feldNachname.AuswahlBoxSQLSpaltenVisible = null;
            this.feldNachname.AuswahlBoxSQLSpalteVALUE = null;
            this.feldNachname.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feldNachname.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldNachname.Berechtigt = true;
            resources.ApplyResources(this.feldNachname, "feldNachname");
            this.feldNachname.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldNachname.ColorPflichtfeld1 = System.Drawing.Color.White;
            this.feldNachname.ColorPflichtfeld2 = System.Drawing.Color.White;
            this.feldNachname.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldNachname.DatenTyp = "VARCHAR";
            this.feldNachname.Default = null;
            this.feldNachname.Editierbar = true;
            this.feldNachname.FeldDefinitionID = 0;
            this.feldNachname.Maskiert = false;
            this.feldNachname.MaximaleBreite = false;
            this.feldNachname.MaxLength = 149;
            this.feldNachname.Name = "feldNachname";
            this.feldNachname.Pflichtfeld = true;
            this.feldNachname.Regel = null;
            this.feldNachname.RegelToolTip = null;
            this.feldNachname.Sichtbar = true;
            this.feldNachname.Spaltenname = "";
            this.feldNachname.Wert = null;
            this.feldNachname.WertID = null;
            this.feldNachname.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            // 
            // feldVorname
            // 
            this.feldVorname.Anzahl_Zeilen = 1;
            this.feldVorname.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldVorname.AuswahlBoxSQL = null;
            this.feldVorname.AuswahlBoxSQLSpalteID = null;
            this.feldVorname.AuswahlBoxSQLSpaltenVisible = null;
            this.feldVorname.AuswahlBoxSQLSpalteVALUE = null;
            this.feldVorname.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feldVorname.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldVorname.Berechtigt = true;
            resources.ApplyResources(this.feldVorname, "feldVorname");
            this.feldVorname.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldVorname.ColorPflichtfeld1 = System.Drawing.Color.White;
            this.feldVorname.ColorPflichtfeld2 = System.Drawing.Color.White;
            this.feldVorname.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldVorname.DatenTyp = "VARCHAR";
            this.feldVorname.Default = null;
            this.feldVorname.Editierbar = true;
            this.feldVorname.FeldDefinitionID = 0;
            this.feldVorname.Maskiert = false;
            this.feldVorname.MaximaleBreite = false;
            this.feldVorname.MaxLength = 149;
            this.feldVorname.Name = "feldVorname";
            this.feldVorname.Pflichtfeld = true;
            this.feldVorname.Regel = null;
            this.feldVorname.RegelToolTip = null;
            this.feldVorname.Sichtbar = true;
            this.feldVorname.Spaltenname = "";
            this.feldVorname.Wert = null;
            this.feldVorname.WertID = null;
            this.feldVorname.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpStammdaten);
            this.tabControl1.Controls.Add(this.tpDrucker);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tpStammdaten
            // 
            this.tpStammdaten.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tpStammdaten.Controls.Add(this.feldLDAP);
            this.tpStammdaten.Controls.Add(this.hdfPersonal);
            this.tpStammdaten.Controls.Add(this.feldVorname);
            this.tpStammdaten.Controls.Add(this.btn_GenerateBarcode);
            this.tpStammdaten.Controls.Add(this.feldNachname);
            this.tpStammdaten.Controls.Add(this.feld_Barcode);
            this.tpStammdaten.Controls.Add(this.btnAktion);
            this.tpStammdaten.Controls.Add(this.lbl_Startmodul);
            this.tpStammdaten.Controls.Add(this.feldLoginAccount);
            this.tpStammdaten.Controls.Add(this.cb_Startmodule);
            this.tpStammdaten.Controls.Add(this.feldPasswort);
            this.tpStammdaten.Controls.Add(this.feldAktiv);
            this.tpStammdaten.Controls.Add(this.feldNTAccount);
            this.tpStammdaten.Controls.Add(this.btnAbbrechen);
            this.tpStammdaten.Controls.Add(this.feldEmail);
            this.tpStammdaten.Controls.Add(this.feldAutologin);
            this.tpStammdaten.Controls.Add(this.feldTelefon);
            resources.ApplyResources(this.tpStammdaten, "tpStammdaten");
            this.tpStammdaten.Name = "tpStammdaten";
            // 
            // hdfPersonal
            // 
            this.hdfPersonal.Anzahl_Zeilen = 1;
            this.hdfPersonal.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hdfPersonal.AuswahlBoxSQL = null;
            this.hdfPersonal.AuswahlBoxSQLSpalteID = null;
            this.hdfPersonal.AuswahlBoxSQLSpaltenVisible = null;
            this.hdfPersonal.AuswahlBoxSQLSpalteVALUE = null;
            this.hdfPersonal.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.SQL;
            this.hdfPersonal.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hdfPersonal.Berechtigt = true;
            resources.ApplyResources(this.hdfPersonal, "hdfPersonal");
            this.hdfPersonal.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hdfPersonal.ColorPflichtfeld1 = System.Drawing.Color.White;
            this.hdfPersonal.ColorPflichtfeld2 = System.Drawing.Color.White;
            this.hdfPersonal.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hdfPersonal.DatenTyp = "VARCHAR";
            this.hdfPersonal.Default = null;
            this.hdfPersonal.Editierbar = false;
            this.hdfPersonal.FeldDefinitionID = 0;
            this.hdfPersonal.Maskiert = false;
            this.hdfPersonal.MaximaleBreite = false;
            this.hdfPersonal.MaxLength = 450;
            this.hdfPersonal.Name = "hdfPersonal";
            this.hdfPersonal.Pflichtfeld = false;
            this.hdfPersonal.Regel = null;
            this.hdfPersonal.RegelToolTip = null;
            this.hdfPersonal.Sichtbar = true;
            this.hdfPersonal.Spaltenname = "";
            this.hdfPersonal.Wert = null;
            this.hdfPersonal.WertID = null;
            // 
            // tpDrucker
            // 
            this.tpDrucker.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tpDrucker.Controls.Add(this.lnkDienstausweise);
            this.tpDrucker.Controls.Add(this.label5);
            this.tpDrucker.Controls.Add(this.lnkStandarddrucker);
            this.tpDrucker.Controls.Add(this.label4);
            this.tpDrucker.Controls.Add(this.lnkRuecknahmebarcodesKK);
            this.tpDrucker.Controls.Add(this.lnkAusgabebarcodesKK);
            this.tpDrucker.Controls.Add(this.lnkStandardbarcodes);
            this.tpDrucker.Controls.Add(this.label3);
            this.tpDrucker.Controls.Add(this.label2);
            this.tpDrucker.Controls.Add(this.label1);
            resources.ApplyResources(this.tpDrucker, "tpDrucker");
            this.tpDrucker.Name = "tpDrucker";
            // 
            // lnkDienstausweise
            // 
            resources.ApplyResources(this.lnkDienstausweise, "lnkDienstausweise");
            this.lnkDienstausweise.LinkColor = System.Drawing.Color.Blue;
            this.lnkDienstausweise.Name = "lnkDienstausweise";
            this.lnkDienstausweise.TabStop = true;
            this.lnkDienstausweise.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDienstausweise_LinkClicked);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label5.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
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
            this.lnkStandardbarcodes.LinkColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.lnkStandardbarcodes, "lnkStandardbarcodes");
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
            // feldLDAP
            // 
            this.feldLDAP.Anzahl_Zeilen = 1;
            this.feldLDAP.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldLDAP.AuswahlBoxSQL = null;
            this.feldLDAP.AuswahlBoxSQLSpalteID = null;
            this.feldLDAP.AuswahlBoxSQLSpaltenVisible = null;
            this.feldLDAP.AuswahlBoxSQLSpalteVALUE = null;
            this.feldLDAP.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feldLDAP.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldLDAP.Berechtigt = true;
            resources.ApplyResources(this.feldLDAP, "feldLDAP");
            this.feldLDAP.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldLDAP.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldLDAP.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(255, 255, 128);
            this.feldLDAP.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldLDAP.DatenTyp = "bit";
            this.feldLDAP.Default = null;
            this.feldLDAP.Editierbar = true;
            this.feldLDAP.FeldDefinitionID = 0;
            this.feldLDAP.Maskiert = false;
            this.feldLDAP.MaximaleBreite = false;
            this.feldLDAP.MaxLength = 100;
            this.feldLDAP.Name = "feldLDAP";
            this.feldLDAP.Pflichtfeld = false;
            this.feldLDAP.Regel = null;
            this.feldLDAP.RegelToolTip = null;
            this.feldLDAP.Sichtbar = true;
            this.feldLDAP.Spaltenname = "";
            this.feldLDAP.Wert = null;
            this.feldLDAP.WertID = null;
            this.feldLDAP.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.something_HasChanged);
            // 
            // BenutzerVerwalten
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BenutzerVerwalten";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.BenutzerVerwalten_Load);
            this.tabControl1.ResumeLayout(false);
            this.tpStammdaten.ResumeLayout(false);
            this.tpDrucker.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ZenraVo.CTR.HuDatenfeldDyn feldVorname;
        private ZenraVo.CTR.HuDatenfeldDyn feldNachname;
        private System.Windows.Forms.Button btnAktion;
        private ZenraVo.CTR.HuDatenfeldDyn feldLoginAccount;
        private ZenraVo.CTR.HuDatenfeldDyn feldPasswort;
        private ZenraVo.CTR.HuDatenfeldDyn feldNTAccount;
        private ZenraVo.CTR.HuDatenfeldDyn feldEmail;
        private ZenraVo.CTR.HuDatenfeldDyn feldTelefon;
        private ZenraVo.CTR.HuDatenfeldDyn feldAutologin;
        private System.Windows.Forms.Button btnAbbrechen;
        private ZenraVo.CTR.HuDatenfeldDyn feldAktiv;
        private System.Windows.Forms.ComboBox cb_Startmodule;
        private System.Windows.Forms.Label lbl_Startmodul;
        private ZenraVo.CTR.HuDatenfeldDyn feld_Barcode;
        private System.Windows.Forms.Button btn_GenerateBarcode;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpStammdaten;
        private System.Windows.Forms.TabPage tpDrucker;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel lnkRuecknahmebarcodesKK;
        private System.Windows.Forms.LinkLabel lnkAusgabebarcodesKK;
        private System.Windows.Forms.LinkLabel lnkStandardbarcodes;
        private System.Windows.Forms.LinkLabel lnkStandarddrucker;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.LinkLabel lnkDienstausweise;
        private System.Windows.Forms.Label label5;
        private ZenraVo.CTR.HuDatenfeldDyn hdfPersonal;
        private ZenraVo.CTR.HuDatenfeldDyn feldLDAP;
    }
}
