namespace DalveDor.Forms
{
  partial class FirmaNeuBearbeiten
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirmaNeuBearbeiten));
      this.feldName = new ZenraVo.CTR.HuDatenfeldDyn();
      this.feldKreditorennummer = new ZenraVo.CTR.HuDatenfeldDyn();
      this.feldAnsprechpartner = new ZenraVo.CTR.HuDatenfeldDyn();
      this.feldStrasse = new ZenraVo.CTR.HuDatenfeldDyn();
      this.feldPLZ = new ZenraVo.CTR.HuDatenfeldDyn();
      this.feldOrt = new ZenraVo.CTR.HuDatenfeldDyn();
      this.feldTelefax = new ZenraVo.CTR.HuDatenfeldDyn();
      this.feldTelefon = new ZenraVo.CTR.HuDatenfeldDyn();
      this.feldEmail = new ZenraVo.CTR.HuDatenfeldDyn();
      this.feldAktiv = new ZenraVo.CTR.HuDatenfeldDyn();
      this.pnlFooter = new System.Windows.Forms.Panel();
      this.btnCopy = new System.Windows.Forms.Button();
      this.btnAktion = new System.Windows.Forms.Button();
      this.btnAbbrechen = new System.Windows.Forms.Button();
      this.feldNiederlassung = new ZenraVo.CTR.HuDatenfeldDyn();
      this.tabControl1 = new System.Windows.Forms.TabControl();
      this.tpDaten = new System.Windows.Forms.TabPage();
      this.tpHistorie = new System.Windows.Forms.TabPage();
      this.ctrlFirmenHistorie1 = new DalveDor.Controls.ctrlFirmenHistorie();
      this.pnlFooter.SuspendLayout();
      this.tabControl1.SuspendLayout();
      this.tpDaten.SuspendLayout();
      this.tpHistorie.SuspendLayout();
      this.SuspendLayout();
      // 
      // feldName
      // 
      this.feldName.Anzahl_Zeilen = 1;
      this.feldName.AuswahlBoxSize = new System.Drawing.Size(0, 0);
      this.feldName.AuswahlBoxSQL = null;
      this.feldName.AuswahlBoxSQLSpalteID = null;
      this.feldName.AuswahlBoxSQLSpaltenVisible = null;
      this.feldName.AuswahlBoxSQLSpalteVALUE = null;
      this.feldName.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
      this.feldName.BackColor = System.Drawing.Color.WhiteSmoke;
      this.feldName.Berechtigt = true;
      this.feldName.Bezeichnung = "Name";
      this.feldName.ColorControl = System.Drawing.Color.WhiteSmoke;
      this.feldName.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
      this.feldName.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
      this.feldName.DatenTyp = "VARCHAR";
      this.feldName.Default = null;
      this.feldName.Editierbar = true;
      this.feldName.FeldDefinitionID = 0;
      this.feldName.Location = new System.Drawing.Point(7, 13);
      this.feldName.Maskiert = false;
      this.feldName.MaximaleBreite = true;
      this.feldName.MaxLength = 450;
      this.feldName.Name = "feldName";
      this.feldName.Pflichtfeld = true;
      this.feldName.Regel = null;
      this.feldName.RegelToolTip = null;
      this.feldName.Sichtbar = true;
      this.feldName.Size = new System.Drawing.Size(783, 24);
      this.feldName.Spaltenname = "";
      this.feldName.TabIndex = 14;
      this.feldName.Wert = null;
      this.feldName.WertID = null;
      this.feldName.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feldName_HasChanged);
      // 
      // feldKreditorennummer
      // 
      this.feldKreditorennummer.Anzahl_Zeilen = 1;
      this.feldKreditorennummer.AuswahlBoxSize = new System.Drawing.Size(0, 0);
      this.feldKreditorennummer.AuswahlBoxSQL = null;
      this.feldKreditorennummer.AuswahlBoxSQLSpalteID = null;
      this.feldKreditorennummer.AuswahlBoxSQLSpaltenVisible = null;
      this.feldKreditorennummer.AuswahlBoxSQLSpalteVALUE = null;
      this.feldKreditorennummer.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
      this.feldKreditorennummer.BackColor = System.Drawing.Color.WhiteSmoke;
      this.feldKreditorennummer.Berechtigt = true;
      this.feldKreditorennummer.Bezeichnung = "Kreditorennummer";
      this.feldKreditorennummer.ColorControl = System.Drawing.Color.WhiteSmoke;
      this.feldKreditorennummer.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
      this.feldKreditorennummer.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
      this.feldKreditorennummer.DatenTyp = "VARCHAR";
      this.feldKreditorennummer.Default = null;
      this.feldKreditorennummer.Editierbar = true;
      this.feldKreditorennummer.FeldDefinitionID = 0;
      this.feldKreditorennummer.Location = new System.Drawing.Point(7, 76);
      this.feldKreditorennummer.Maskiert = false;
      this.feldKreditorennummer.MaximaleBreite = false;
      this.feldKreditorennummer.MaxLength = 450;
      this.feldKreditorennummer.Name = "feldKreditorennummer";
      this.feldKreditorennummer.Pflichtfeld = false;
      this.feldKreditorennummer.Regel = null;
      this.feldKreditorennummer.RegelToolTip = null;
      this.feldKreditorennummer.Sichtbar = true;
      this.feldKreditorennummer.Size = new System.Drawing.Size(392, 24);
      this.feldKreditorennummer.Spaltenname = "";
      this.feldKreditorennummer.TabIndex = 15;
      this.feldKreditorennummer.Wert = null;
      this.feldKreditorennummer.WertID = null;
      this.feldKreditorennummer.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feldName_HasChanged);
      // 
      // feldAnsprechpartner
      // 
      this.feldAnsprechpartner.Anzahl_Zeilen = 1;
      this.feldAnsprechpartner.AuswahlBoxSize = new System.Drawing.Size(0, 0);
      this.feldAnsprechpartner.AuswahlBoxSQL = null;
      this.feldAnsprechpartner.AuswahlBoxSQLSpalteID = null;
      this.feldAnsprechpartner.AuswahlBoxSQLSpaltenVisible = null;
      this.feldAnsprechpartner.AuswahlBoxSQLSpalteVALUE = null;
      this.feldAnsprechpartner.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
      this.feldAnsprechpartner.BackColor = System.Drawing.Color.WhiteSmoke;
      this.feldAnsprechpartner.Berechtigt = true;
      this.feldAnsprechpartner.Bezeichnung = "Ansprechpartner";
      this.feldAnsprechpartner.ColorControl = System.Drawing.Color.WhiteSmoke;
      this.feldAnsprechpartner.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
      this.feldAnsprechpartner.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
      this.feldAnsprechpartner.DatenTyp = "VARCHAR";
      this.feldAnsprechpartner.Default = null;
      this.feldAnsprechpartner.Editierbar = true;
      this.feldAnsprechpartner.FeldDefinitionID = 0;
      this.feldAnsprechpartner.Location = new System.Drawing.Point(7, 43);
      this.feldAnsprechpartner.Maskiert = false;
      this.feldAnsprechpartner.MaximaleBreite = true;
      this.feldAnsprechpartner.MaxLength = 450;
      this.feldAnsprechpartner.Name = "feldAnsprechpartner";
      this.feldAnsprechpartner.Pflichtfeld = false;
      this.feldAnsprechpartner.Regel = null;
      this.feldAnsprechpartner.RegelToolTip = null;
      this.feldAnsprechpartner.Sichtbar = true;
      this.feldAnsprechpartner.Size = new System.Drawing.Size(783, 24);
      this.feldAnsprechpartner.Spaltenname = "";
      this.feldAnsprechpartner.TabIndex = 16;
      this.feldAnsprechpartner.Wert = null;
      this.feldAnsprechpartner.WertID = null;
      this.feldAnsprechpartner.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feldName_HasChanged);
      // 
      // feldStrasse
      // 
      this.feldStrasse.Anzahl_Zeilen = 1;
      this.feldStrasse.AuswahlBoxSize = new System.Drawing.Size(0, 0);
      this.feldStrasse.AuswahlBoxSQL = null;
      this.feldStrasse.AuswahlBoxSQLSpalteID = null;
      this.feldStrasse.AuswahlBoxSQLSpaltenVisible = null;
      this.feldStrasse.AuswahlBoxSQLSpalteVALUE = null;
      this.feldStrasse.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
      this.feldStrasse.BackColor = System.Drawing.Color.WhiteSmoke;
      this.feldStrasse.Berechtigt = true;
      this.feldStrasse.Bezeichnung = "Strasse";
      this.feldStrasse.ColorControl = System.Drawing.Color.WhiteSmoke;
      this.feldStrasse.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
      this.feldStrasse.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
      this.feldStrasse.DatenTyp = "VARCHAR";
      this.feldStrasse.Default = null;
      this.feldStrasse.Editierbar = true;
      this.feldStrasse.FeldDefinitionID = 0;
      this.feldStrasse.Location = new System.Drawing.Point(7, 109);
      this.feldStrasse.Maskiert = false;
      this.feldStrasse.MaximaleBreite = true;
      this.feldStrasse.MaxLength = 450;
      this.feldStrasse.Name = "feldStrasse";
      this.feldStrasse.Pflichtfeld = false;
      this.feldStrasse.Regel = null;
      this.feldStrasse.RegelToolTip = null;
      this.feldStrasse.Sichtbar = true;
      this.feldStrasse.Size = new System.Drawing.Size(783, 24);
      this.feldStrasse.Spaltenname = "";
      this.feldStrasse.TabIndex = 17;
      this.feldStrasse.Wert = null;
      this.feldStrasse.WertID = null;
      this.feldStrasse.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feldName_HasChanged);
      // 
      // feldPLZ
      // 
      this.feldPLZ.Anzahl_Zeilen = 1;
      this.feldPLZ.AuswahlBoxSize = new System.Drawing.Size(0, 0);
      this.feldPLZ.AuswahlBoxSQL = null;
      this.feldPLZ.AuswahlBoxSQLSpalteID = null;
      this.feldPLZ.AuswahlBoxSQLSpaltenVisible = null;
      this.feldPLZ.AuswahlBoxSQLSpalteVALUE = null;
      this.feldPLZ.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
      this.feldPLZ.BackColor = System.Drawing.Color.WhiteSmoke;
      this.feldPLZ.Berechtigt = true;
      this.feldPLZ.Bezeichnung = "PLZ";
      this.feldPLZ.ColorControl = System.Drawing.Color.WhiteSmoke;
      this.feldPLZ.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
      this.feldPLZ.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
      this.feldPLZ.DatenTyp = "VARCHAR";
      this.feldPLZ.Default = null;
      this.feldPLZ.Editierbar = true;
      this.feldPLZ.FeldDefinitionID = 0;
      this.feldPLZ.Location = new System.Drawing.Point(7, 143);
      this.feldPLZ.Maskiert = false;
      this.feldPLZ.MaximaleBreite = false;
      this.feldPLZ.MaxLength = 450;
      this.feldPLZ.Name = "feldPLZ";
      this.feldPLZ.Pflichtfeld = false;
      this.feldPLZ.Regel = null;
      this.feldPLZ.RegelToolTip = null;
      this.feldPLZ.Sichtbar = true;
      this.feldPLZ.Size = new System.Drawing.Size(392, 24);
      this.feldPLZ.Spaltenname = "";
      this.feldPLZ.TabIndex = 18;
      this.feldPLZ.Wert = null;
      this.feldPLZ.WertID = null;
      this.feldPLZ.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feldName_HasChanged);
      // 
      // feldOrt
      // 
      this.feldOrt.Anzahl_Zeilen = 1;
      this.feldOrt.AuswahlBoxSize = new System.Drawing.Size(0, 0);
      this.feldOrt.AuswahlBoxSQL = null;
      this.feldOrt.AuswahlBoxSQLSpalteID = null;
      this.feldOrt.AuswahlBoxSQLSpaltenVisible = null;
      this.feldOrt.AuswahlBoxSQLSpalteVALUE = null;
      this.feldOrt.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
      this.feldOrt.BackColor = System.Drawing.Color.WhiteSmoke;
      this.feldOrt.Berechtigt = true;
      this.feldOrt.Bezeichnung = "Ort";
      this.feldOrt.ColorControl = System.Drawing.Color.WhiteSmoke;
      this.feldOrt.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
      this.feldOrt.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
      this.feldOrt.DatenTyp = "VARCHAR";
      this.feldOrt.Default = null;
      this.feldOrt.Editierbar = true;
      this.feldOrt.FeldDefinitionID = 0;
      this.feldOrt.Location = new System.Drawing.Point(401, 143);
      this.feldOrt.Maskiert = false;
      this.feldOrt.MaximaleBreite = false;
      this.feldOrt.MaxLength = 450;
      this.feldOrt.Name = "feldOrt";
      this.feldOrt.Pflichtfeld = false;
      this.feldOrt.Regel = null;
      this.feldOrt.RegelToolTip = null;
      this.feldOrt.Sichtbar = true;
      this.feldOrt.Size = new System.Drawing.Size(392, 24);
      this.feldOrt.Spaltenname = "";
      this.feldOrt.TabIndex = 19;
      this.feldOrt.Wert = null;
      this.feldOrt.WertID = null;
      this.feldOrt.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feldName_HasChanged);
      // 
      // feldTelefax
      // 
      this.feldTelefax.Anzahl_Zeilen = 1;
      this.feldTelefax.AuswahlBoxSize = new System.Drawing.Size(0, 0);
      this.feldTelefax.AuswahlBoxSQL = null;
      this.feldTelefax.AuswahlBoxSQLSpalteID = null;
      this.feldTelefax.AuswahlBoxSQLSpaltenVisible = null;
      this.feldTelefax.AuswahlBoxSQLSpalteVALUE = null;
      this.feldTelefax.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
      this.feldTelefax.BackColor = System.Drawing.Color.WhiteSmoke;
      this.feldTelefax.Berechtigt = true;
      this.feldTelefax.Bezeichnung = "Telefax";
      this.feldTelefax.ColorControl = System.Drawing.Color.WhiteSmoke;
      this.feldTelefax.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
      this.feldTelefax.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
      this.feldTelefax.DatenTyp = "VARCHAR";
      this.feldTelefax.Default = null;
      this.feldTelefax.Editierbar = true;
      this.feldTelefax.FeldDefinitionID = 0;
      this.feldTelefax.Location = new System.Drawing.Point(401, 177);
      this.feldTelefax.Maskiert = false;
      this.feldTelefax.MaximaleBreite = false;
      this.feldTelefax.MaxLength = 450;
      this.feldTelefax.Name = "feldTelefax";
      this.feldTelefax.Pflichtfeld = false;
      this.feldTelefax.Regel = null;
      this.feldTelefax.RegelToolTip = null;
      this.feldTelefax.Sichtbar = true;
      this.feldTelefax.Size = new System.Drawing.Size(392, 24);
      this.feldTelefax.Spaltenname = "";
      this.feldTelefax.TabIndex = 21;
      this.feldTelefax.Wert = null;
      this.feldTelefax.WertID = null;
      this.feldTelefax.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feldName_HasChanged);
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
      this.feldTelefon.Bezeichnung = "Telefon";
      this.feldTelefon.ColorControl = System.Drawing.Color.WhiteSmoke;
      this.feldTelefon.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
      this.feldTelefon.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
      this.feldTelefon.DatenTyp = "VARCHAR";
      this.feldTelefon.Default = null;
      this.feldTelefon.Editierbar = true;
      this.feldTelefon.FeldDefinitionID = 0;
      this.feldTelefon.Location = new System.Drawing.Point(7, 177);
      this.feldTelefon.Maskiert = false;
      this.feldTelefon.MaximaleBreite = false;
      this.feldTelefon.MaxLength = 450;
      this.feldTelefon.Name = "feldTelefon";
      this.feldTelefon.Pflichtfeld = false;
      this.feldTelefon.Regel = null;
      this.feldTelefon.RegelToolTip = null;
      this.feldTelefon.Sichtbar = true;
      this.feldTelefon.Size = new System.Drawing.Size(392, 24);
      this.feldTelefon.Spaltenname = "";
      this.feldTelefon.TabIndex = 20;
      this.feldTelefon.Wert = null;
      this.feldTelefon.WertID = null;
      this.feldTelefon.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feldName_HasChanged);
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
      this.feldEmail.Bezeichnung = "Email";
      this.feldEmail.ColorControl = System.Drawing.Color.WhiteSmoke;
      this.feldEmail.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
      this.feldEmail.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
      this.feldEmail.DatenTyp = "VARCHAR";
      this.feldEmail.Default = null;
      this.feldEmail.Editierbar = true;
      this.feldEmail.FeldDefinitionID = 0;
      this.feldEmail.Location = new System.Drawing.Point(7, 211);
      this.feldEmail.Maskiert = false;
      this.feldEmail.MaximaleBreite = false;
      this.feldEmail.MaxLength = 450;
      this.feldEmail.Name = "feldEmail";
      this.feldEmail.Pflichtfeld = false;
      this.feldEmail.Regel = null;
      this.feldEmail.RegelToolTip = null;
      this.feldEmail.Sichtbar = true;
      this.feldEmail.Size = new System.Drawing.Size(392, 24);
      this.feldEmail.Spaltenname = "";
      this.feldEmail.TabIndex = 22;
      this.feldEmail.Wert = null;
      this.feldEmail.WertID = null;
      this.feldEmail.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feldName_HasChanged);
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
      this.feldAktiv.DatenTyp = "BIT";
      this.feldAktiv.Default = null;
      this.feldAktiv.Editierbar = true;
      this.feldAktiv.FeldDefinitionID = 0;
      this.feldAktiv.Location = new System.Drawing.Point(401, 211);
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
      this.feldAktiv.TabIndex = 23;
      this.feldAktiv.Wert = null;
      this.feldAktiv.WertID = null;
      this.feldAktiv.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feldName_HasChanged);
      // 
      // pnlFooter
      // 
      this.pnlFooter.Controls.Add(this.btnCopy);
      this.pnlFooter.Controls.Add(this.btnAktion);
      this.pnlFooter.Controls.Add(this.btnAbbrechen);
      this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.pnlFooter.Location = new System.Drawing.Point(0, 284);
      this.pnlFooter.Name = "pnlFooter";
      this.pnlFooter.Size = new System.Drawing.Size(810, 46);
      this.pnlFooter.TabIndex = 24;
      // 
      // btnCopy
      // 
      this.btnCopy.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      this.btnCopy.Enabled= false;
      this.btnCopy.Location = new System.Drawing.Point(325, 12);
      this.btnCopy.Name = "btnCopy";
      this.btnCopy.Size = new System.Drawing.Size(150, 23);
      this.btnCopy.TabIndex = 2;
      this.btnCopy.Text = "Kopieren";
      this.btnCopy.UseVisualStyleBackColor = true;
      this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
      // 
      // btnAktion
      // 
      this.btnAktion.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      this.btnAktion.Enabled = false;
      this.btnAktion.Location = new System.Drawing.Point(12, 11);
      this.btnAktion.Name = "btnAktion";
      this.btnAktion.Size = new System.Drawing.Size(150, 23);
      this.btnAktion.TabIndex = 0;
      this.btnAktion.Text = "Speichern";
      this.btnAktion.UseVisualStyleBackColor = true;
      this.btnAktion.Click += new System.EventHandler(this.btnAktion_Click);
      // 
      // btnAbbrechen
      // 
      this.btnAbbrechen.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      this.btnAbbrechen.Location = new System.Drawing.Point(648, 11);
      this.btnAbbrechen.Name = "btnAbbrechen";
      this.btnAbbrechen.Size = new System.Drawing.Size(150, 23);
      this.btnAbbrechen.TabIndex = 1;
      this.btnAbbrechen.Text = "Abbrechen";
      this.btnAbbrechen.UseVisualStyleBackColor = true;
      this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
      // 
      // feldNiederlassung
      // 
      this.feldNiederlassung.Anzahl_Zeilen = 1;
      this.feldNiederlassung.AuswahlBoxSize = new System.Drawing.Size(0, 0);
      this.feldNiederlassung.AuswahlBoxSQL = null;
      this.feldNiederlassung.AuswahlBoxSQLSpalteID = null;
      this.feldNiederlassung.AuswahlBoxSQLSpaltenVisible = null;
      this.feldNiederlassung.AuswahlBoxSQLSpalteVALUE = null;
      this.feldNiederlassung.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
      this.feldNiederlassung.BackColor = System.Drawing.Color.WhiteSmoke;
      this.feldNiederlassung.Berechtigt = true;
      this.feldNiederlassung.Bezeichnung = "Niederlassung";
      this.feldNiederlassung.ColorControl = System.Drawing.Color.WhiteSmoke;
      this.feldNiederlassung.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
      this.feldNiederlassung.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
      this.feldNiederlassung.DatenTyp = "VARCHAR";
      this.feldNiederlassung.Default = null;
      this.feldNiederlassung.Editierbar = true;
      this.feldNiederlassung.FeldDefinitionID = 0;
      this.feldNiederlassung.Location = new System.Drawing.Point(401, 76);
      this.feldNiederlassung.Maskiert = false;
      this.feldNiederlassung.MaximaleBreite = false;
      this.feldNiederlassung.MaxLength = 450;
      this.feldNiederlassung.Name = "feldNiederlassung";
      this.feldNiederlassung.Pflichtfeld = false;
      this.feldNiederlassung.Regel = null;
      this.feldNiederlassung.RegelToolTip = null;
      this.feldNiederlassung.Sichtbar = true;
      this.feldNiederlassung.Size = new System.Drawing.Size(392, 24);
      this.feldNiederlassung.Spaltenname = "";
      this.feldNiederlassung.TabIndex = 25;
      this.feldNiederlassung.Wert = null;
      this.feldNiederlassung.WertID = null;
      this.feldNiederlassung.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feldName_HasChanged);
      // 
      // tabControl1
      // 
      this.tabControl1.Controls.Add(this.tpDaten);
      this.tabControl1.Controls.Add(this.tpHistorie);
      this.tabControl1.Location = new System.Drawing.Point(0, 0);
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      this.tabControl1.Size = new System.Drawing.Size(811, 282);
      this.tabControl1.TabIndex = 26;
      // 
      // tpDaten
      // 
      this.tpDaten.BackColor = System.Drawing.Color.WhiteSmoke;
      this.tpDaten.Controls.Add(this.feldOrt);
      this.tpDaten.Controls.Add(this.feldNiederlassung);
      this.tpDaten.Controls.Add(this.feldName);
      this.tpDaten.Controls.Add(this.feldKreditorennummer);
      this.tpDaten.Controls.Add(this.feldAktiv);
      this.tpDaten.Controls.Add(this.feldAnsprechpartner);
      this.tpDaten.Controls.Add(this.feldEmail);
      this.tpDaten.Controls.Add(this.feldStrasse);
      this.tpDaten.Controls.Add(this.feldTelefax);
      this.tpDaten.Controls.Add(this.feldPLZ);
      this.tpDaten.Controls.Add(this.feldTelefon);
      this.tpDaten.Location = new System.Drawing.Point(4, 22);
      this.tpDaten.Name = "tpDaten";
      this.tpDaten.Padding = new System.Windows.Forms.Padding(3);
      this.tpDaten.Size = new System.Drawing.Size(803, 256);
      this.tpDaten.TabIndex = 0;
      this.tpDaten.Text = "Daten";
      // 
      // tpHistorie
      // 
      this.tpHistorie.BackColor = System.Drawing.Color.WhiteSmoke;
      this.tpHistorie.Controls.Add(this.ctrlFirmenHistorie1);
      this.tpHistorie.Location = new System.Drawing.Point(4, 22);
      this.tpHistorie.Name = "tpHistorie";
      this.tpHistorie.Padding = new System.Windows.Forms.Padding(3);
      this.tpHistorie.Size = new System.Drawing.Size(803, 256);
      this.tpHistorie.TabIndex = 1;
      this.tpHistorie.Text = "Historie";
      // 
      // ctrlFirmenHistorie1
      // 
      this.ctrlFirmenHistorie1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ctrlFirmenHistorie1.Location = new System.Drawing.Point(3, 3);
      this.ctrlFirmenHistorie1.Name = "ctrlFirmenHistorie1";
      this.ctrlFirmenHistorie1.Size = new System.Drawing.Size(797, 250);
      this.ctrlFirmenHistorie1.TabIndex = 0;
      // 
      // FirmaNeuBearbeiten
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.WhiteSmoke;
      this.ClientSize = new System.Drawing.Size(810, 330);
      this.Controls.Add(this.tabControl1);
      this.Controls.Add(this.pnlFooter);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FirmaNeuBearbeiten";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "FirmaNeuBearbeiten";
      this.Load += new System.EventHandler(this.FirmaNeuBearbeiten_Load);
      this.pnlFooter.ResumeLayout(false);
      this.tabControl1.ResumeLayout(false);
      this.tpDaten.ResumeLayout(false);
      this.tpHistorie.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion
    private ZenraVo.CTR.HuDatenfeldDyn feldName;
    private ZenraVo.CTR.HuDatenfeldDyn feldKreditorennummer;
    private ZenraVo.CTR.HuDatenfeldDyn feldAnsprechpartner;
    private ZenraVo.CTR.HuDatenfeldDyn feldStrasse;
    private ZenraVo.CTR.HuDatenfeldDyn feldPLZ;
    private ZenraVo.CTR.HuDatenfeldDyn feldOrt;
    private ZenraVo.CTR.HuDatenfeldDyn feldTelefax;
    private ZenraVo.CTR.HuDatenfeldDyn feldTelefon;
    private ZenraVo.CTR.HuDatenfeldDyn feldEmail;
    private ZenraVo.CTR.HuDatenfeldDyn feldAktiv;
    private System.Windows.Forms.Panel pnlFooter;
    private System.Windows.Forms.Button btnAktion;
    private System.Windows.Forms.Button btnAbbrechen;
    private System.Windows.Forms.Button btnCopy;
    private ZenraVo.CTR.HuDatenfeldDyn feldNiederlassung;
    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.TabPage tpDaten;
    private System.Windows.Forms.TabPage tpHistorie;
    private Controls.ctrlFirmenHistorie ctrlFirmenHistorie1;
  }
}
