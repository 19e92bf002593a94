namespace DalveDor.Verwaltung
{
    partial class Konfiguration
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.feldName = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldAbteilung = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldStrasse = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldMwStNormal = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldPLZ = new ZenraVo.CTR.HuDatenfeldDyn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.feldSAPaktiv = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldMwStReduziert = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldWWW = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldEmail = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldFax = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldTelefon = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldOrt = new ZenraVo.CTR.HuDatenfeldDyn();
            this.lblTexte = new System.Windows.Forms.Label();
            this.feldTextSumme = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldTextMwStNormal = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldTextMwStRedu = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldTextGesamtSumme = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldTextRabattProzent = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldTextRabattEuro = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldTextGesamtSummeMitRabatt = new ZenraVo.CTR.HuDatenfeldDyn();
            this.pnlFooter.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFooter
            // 
            this.pnlFooter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlFooter.Controls.Add(this.btnSave);
            this.pnlFooter.Controls.Add(this.btnAbbrechen);
            this.pnlFooter.Location = new System.Drawing.Point(0, 492);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(785, 46);
            this.pnlFooter.TabIndex = 11;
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
            this.btnAbbrechen.Enabled = false;
            this.btnAbbrechen.Location = new System.Drawing.Point(623, 11);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(150, 23);
            this.btnAbbrechen.TabIndex = 1;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // feldName
            // 
            this.feldName.Anzahl_Zeilen = 1;
            this.feldName.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldName.AuswahlBoxSQL = null;
            this.feldName.AuswahlBoxSQLSpalteID = null;
            this.feldName.AuswahlBoxSQLSpaltenVisible = null;
            this.feldName.AuswahlBoxSQLSpalteVALUE = null;
            this.feldName.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.None;
            this.feldName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldName.Berechtigt = true;
            this.feldName.Bezeichnung = "Organisation / Firmenname";
            this.feldName.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldName.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldName.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldName.DatenTyp = "VARCHAR";
            this.feldName.Default = null;
            this.feldName.Editierbar = true;
            this.feldName.FeldDefinitionID = 0;
            this.feldName.Location = new System.Drawing.Point(8, 12);
            this.feldName.Maskiert = false;
            this.feldName.MaximaleBreite = true;
            this.feldName.MaxLength = 450;
            this.feldName.Name = "feldName";
            this.feldName.Pflichtfeld = true;
            this.feldName.Regel = null;
            this.feldName.RegelToolTip = null;
            this.feldName.Sichtbar = true;
            this.feldName.Size = new System.Drawing.Size(765, 24);
            this.feldName.Spaltenname = "";
            this.feldName.TabIndex = 13;
            this.feldName.Wert = null;
            this.feldName.WertID = null;
            this.feldName.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeldDyn_HasChanged);
            // 
            // feldAbteilung
            // 
            this.feldAbteilung.Anzahl_Zeilen = 1;
            this.feldAbteilung.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldAbteilung.AuswahlBoxSQL = null;
            this.feldAbteilung.AuswahlBoxSQLSpalteID = null;
            this.feldAbteilung.AuswahlBoxSQLSpaltenVisible = null;
            this.feldAbteilung.AuswahlBoxSQLSpalteVALUE = null;
            this.feldAbteilung.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.None;
            this.feldAbteilung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldAbteilung.Berechtigt = true;
            this.feldAbteilung.Bezeichnung = "Unterorganisation / Abteilung";
            this.feldAbteilung.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldAbteilung.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldAbteilung.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldAbteilung.DatenTyp = "VARCHAR";
            this.feldAbteilung.Default = null;
            this.feldAbteilung.Editierbar = true;
            this.feldAbteilung.FeldDefinitionID = 0;
            this.feldAbteilung.Location = new System.Drawing.Point(8, 42);
            this.feldAbteilung.Maskiert = false;
            this.feldAbteilung.MaximaleBreite = true;
            this.feldAbteilung.MaxLength = 450;
            this.feldAbteilung.Name = "feldAbteilung";
            this.feldAbteilung.Pflichtfeld = false;
            this.feldAbteilung.Regel = null;
            this.feldAbteilung.RegelToolTip = null;
            this.feldAbteilung.Sichtbar = true;
            this.feldAbteilung.Size = new System.Drawing.Size(765, 24);
            this.feldAbteilung.Spaltenname = "";
            this.feldAbteilung.TabIndex = 14;
            this.feldAbteilung.Wert = null;
            this.feldAbteilung.WertID = null;
            this.feldAbteilung.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeldDyn_HasChanged);
            // 
            // feldStrasse
            // 
            this.feldStrasse.Anzahl_Zeilen = 1;
            this.feldStrasse.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldStrasse.AuswahlBoxSQL = null;
            this.feldStrasse.AuswahlBoxSQLSpalteID = null;
            this.feldStrasse.AuswahlBoxSQLSpaltenVisible = null;
            this.feldStrasse.AuswahlBoxSQLSpalteVALUE = null;
            this.feldStrasse.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.None;
            this.feldStrasse.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldStrasse.Berechtigt = true;
            this.feldStrasse.Bezeichnung = "Straße";
            this.feldStrasse.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldStrasse.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldStrasse.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldStrasse.DatenTyp = "VARCHAR";
            this.feldStrasse.Default = null;
            this.feldStrasse.Editierbar = true;
            this.feldStrasse.FeldDefinitionID = 0;
            this.feldStrasse.Location = new System.Drawing.Point(8, 71);
            this.feldStrasse.Maskiert = false;
            this.feldStrasse.MaximaleBreite = true;
            this.feldStrasse.MaxLength = 450;
            this.feldStrasse.Name = "feldStrasse";
            this.feldStrasse.Pflichtfeld = true;
            this.feldStrasse.Regel = null;
            this.feldStrasse.RegelToolTip = null;
            this.feldStrasse.Sichtbar = true;
            this.feldStrasse.Size = new System.Drawing.Size(765, 24);
            this.feldStrasse.Spaltenname = "";
            this.feldStrasse.TabIndex = 15;
            this.feldStrasse.Wert = null;
            this.feldStrasse.WertID = null;
            this.feldStrasse.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeldDyn_HasChanged);
            // 
            // feldMwStNormal
            // 
            this.feldMwStNormal.Anzahl_Zeilen = 1;
            this.feldMwStNormal.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldMwStNormal.AuswahlBoxSQL = null;
            this.feldMwStNormal.AuswahlBoxSQLSpalteID = null;
            this.feldMwStNormal.AuswahlBoxSQLSpaltenVisible = null;
            this.feldMwStNormal.AuswahlBoxSQLSpalteVALUE = null;
            this.feldMwStNormal.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.None;
            this.feldMwStNormal.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldMwStNormal.Berechtigt = true;
            this.feldMwStNormal.Bezeichnung = "MwSt normal";
            this.feldMwStNormal.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldMwStNormal.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldMwStNormal.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldMwStNormal.DatenTyp = "VARCHAR";
            this.feldMwStNormal.Default = null;
            this.feldMwStNormal.Editierbar = true;
            this.feldMwStNormal.FeldDefinitionID = 0;
            this.feldMwStNormal.Location = new System.Drawing.Point(8, 189);
            this.feldMwStNormal.Maskiert = false;
            this.feldMwStNormal.MaximaleBreite = false;
            this.feldMwStNormal.MaxLength = 450;
            this.feldMwStNormal.Name = "feldMwStNormal";
            this.feldMwStNormal.Pflichtfeld = true;
            this.feldMwStNormal.Regel = null;
            this.feldMwStNormal.RegelToolTip = "";
            this.feldMwStNormal.Sichtbar = true;
            this.feldMwStNormal.Size = new System.Drawing.Size(392, 24);
            this.feldMwStNormal.Spaltenname = "";
            this.feldMwStNormal.TabIndex = 16;
            this.feldMwStNormal.Wert = null;
            this.feldMwStNormal.WertID = null;
            this.feldMwStNormal.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeldDyn_HasChanged);
            // 
            // feldPLZ
            // 
            this.feldPLZ.Anzahl_Zeilen = 1;
            this.feldPLZ.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldPLZ.AuswahlBoxSQL = null;
            this.feldPLZ.AuswahlBoxSQLSpalteID = null;
            this.feldPLZ.AuswahlBoxSQLSpaltenVisible = null;
            this.feldPLZ.AuswahlBoxSQLSpalteVALUE = null;
            this.feldPLZ.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.None;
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
            this.feldPLZ.Location = new System.Drawing.Point(8, 101);
            this.feldPLZ.Maskiert = false;
            this.feldPLZ.MaximaleBreite = false;
            this.feldPLZ.MaxLength = 450;
            this.feldPLZ.Name = "feldPLZ";
            this.feldPLZ.Pflichtfeld = true;
            this.feldPLZ.Regel = null;
            this.feldPLZ.RegelToolTip = null;
            this.feldPLZ.Sichtbar = true;
            this.feldPLZ.Size = new System.Drawing.Size(392, 24);
            this.feldPLZ.Spaltenname = "";
            this.feldPLZ.TabIndex = 17;
            this.feldPLZ.Wert = null;
            this.feldPLZ.WertID = null;
            this.feldPLZ.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeldDyn_HasChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.feldTextGesamtSummeMitRabatt);
            this.panel1.Controls.Add(this.feldTextRabattEuro);
            this.panel1.Controls.Add(this.feldTextRabattProzent);
            this.panel1.Controls.Add(this.feldTextGesamtSumme);
            this.panel1.Controls.Add(this.feldTextMwStRedu);
            this.panel1.Controls.Add(this.feldTextMwStNormal);
            this.panel1.Controls.Add(this.feldTextSumme);
            this.panel1.Controls.Add(this.lblTexte);
            this.panel1.Controls.Add(this.feldSAPaktiv);
            this.panel1.Controls.Add(this.feldMwStReduziert);
            this.panel1.Controls.Add(this.feldWWW);
            this.panel1.Controls.Add(this.feldEmail);
            this.panel1.Controls.Add(this.feldFax);
            this.panel1.Controls.Add(this.feldTelefon);
            this.panel1.Controls.Add(this.feldOrt);
            this.panel1.Controls.Add(this.feldName);
            this.panel1.Controls.Add(this.feldMwStNormal);
            this.panel1.Controls.Add(this.feldPLZ);
            this.panel1.Controls.Add(this.feldAbteilung);
            this.panel1.Controls.Add(this.feldStrasse);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(785, 486);
            this.panel1.TabIndex = 18;
            // 
            // feldSAPaktiv
            // 
            this.feldSAPaktiv.Anzahl_Zeilen = 1;
            this.feldSAPaktiv.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldSAPaktiv.AuswahlBoxSQL = null;
            this.feldSAPaktiv.AuswahlBoxSQLSpalteID = null;
            this.feldSAPaktiv.AuswahlBoxSQLSpaltenVisible = null;
            this.feldSAPaktiv.AuswahlBoxSQLSpalteVALUE = null;
            this.feldSAPaktiv.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.None;
            this.feldSAPaktiv.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldSAPaktiv.Berechtigt = true;
            this.feldSAPaktiv.Bezeichnung = "SAP Übertragung aktivieren";
            this.feldSAPaktiv.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldSAPaktiv.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldSAPaktiv.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldSAPaktiv.DatenTyp = "BIT";
            this.feldSAPaktiv.Default = null;
            this.feldSAPaktiv.Editierbar = true;
            this.feldSAPaktiv.FeldDefinitionID = 0;
            this.feldSAPaktiv.Location = new System.Drawing.Point(385, 189);
            this.feldSAPaktiv.Maskiert = false;
            this.feldSAPaktiv.MaximaleBreite = false;
            this.feldSAPaktiv.MaxLength = 450;
            this.feldSAPaktiv.Name = "feldSAPaktiv";
            this.feldSAPaktiv.Pflichtfeld = false;
            this.feldSAPaktiv.Regel = null;
            this.feldSAPaktiv.RegelToolTip = "";
            this.feldSAPaktiv.Sichtbar = true;
            this.feldSAPaktiv.Size = new System.Drawing.Size(392, 24);
            this.feldSAPaktiv.Spaltenname = "";
            this.feldSAPaktiv.TabIndex = 24;
            this.feldSAPaktiv.Wert = null;
            this.feldSAPaktiv.WertID = null;
            this.feldSAPaktiv.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeldDyn_HasChanged);
            // 
            // feldMwStReduziert
            // 
            this.feldMwStReduziert.Anzahl_Zeilen = 1;
            this.feldMwStReduziert.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldMwStReduziert.AuswahlBoxSQL = null;
            this.feldMwStReduziert.AuswahlBoxSQLSpalteID = null;
            this.feldMwStReduziert.AuswahlBoxSQLSpaltenVisible = null;
            this.feldMwStReduziert.AuswahlBoxSQLSpalteVALUE = null;
            this.feldMwStReduziert.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.None;
            this.feldMwStReduziert.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldMwStReduziert.Berechtigt = true;
            this.feldMwStReduziert.Bezeichnung = "MwSt reduziert";
            this.feldMwStReduziert.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldMwStReduziert.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldMwStReduziert.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldMwStReduziert.DatenTyp = "VARCHAR";
            this.feldMwStReduziert.Default = null;
            this.feldMwStReduziert.Editierbar = true;
            this.feldMwStReduziert.FeldDefinitionID = 0;
            this.feldMwStReduziert.Location = new System.Drawing.Point(8, 219);
            this.feldMwStReduziert.Maskiert = false;
            this.feldMwStReduziert.MaximaleBreite = false;
            this.feldMwStReduziert.MaxLength = 450;
            this.feldMwStReduziert.Name = "feldMwStReduziert";
            this.feldMwStReduziert.Pflichtfeld = true;
            this.feldMwStReduziert.Regel = null;
            this.feldMwStReduziert.RegelToolTip = "";
            this.feldMwStReduziert.Sichtbar = true;
            this.feldMwStReduziert.Size = new System.Drawing.Size(392, 24);
            this.feldMwStReduziert.Spaltenname = "";
            this.feldMwStReduziert.TabIndex = 23;
            this.feldMwStReduziert.Wert = null;
            this.feldMwStReduziert.WertID = null;
            this.feldMwStReduziert.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeldDyn_HasChanged);
            // 
            // feldWWW
            // 
            this.feldWWW.Anzahl_Zeilen = 1;
            this.feldWWW.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldWWW.AuswahlBoxSQL = null;
            this.feldWWW.AuswahlBoxSQLSpalteID = null;
            this.feldWWW.AuswahlBoxSQLSpaltenVisible = null;
            this.feldWWW.AuswahlBoxSQLSpalteVALUE = null;
            this.feldWWW.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.None;
            this.feldWWW.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldWWW.Berechtigt = true;
            this.feldWWW.Bezeichnung = "Webseite";
            this.feldWWW.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldWWW.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldWWW.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldWWW.DatenTyp = "VARCHAR";
            this.feldWWW.Default = null;
            this.feldWWW.Editierbar = true;
            this.feldWWW.FeldDefinitionID = 0;
            this.feldWWW.Location = new System.Drawing.Point(385, 161);
            this.feldWWW.Maskiert = false;
            this.feldWWW.MaximaleBreite = false;
            this.feldWWW.MaxLength = 450;
            this.feldWWW.Name = "feldWWW";
            this.feldWWW.Pflichtfeld = false;
            this.feldWWW.Regel = null;
            this.feldWWW.RegelToolTip = null;
            this.feldWWW.Sichtbar = true;
            this.feldWWW.Size = new System.Drawing.Size(392, 24);
            this.feldWWW.Spaltenname = "";
            this.feldWWW.TabIndex = 22;
            this.feldWWW.Wert = null;
            this.feldWWW.WertID = null;
            this.feldWWW.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeldDyn_HasChanged);
            // 
            // feldEmail
            // 
            this.feldEmail.Anzahl_Zeilen = 1;
            this.feldEmail.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldEmail.AuswahlBoxSQL = null;
            this.feldEmail.AuswahlBoxSQLSpalteID = null;
            this.feldEmail.AuswahlBoxSQLSpaltenVisible = null;
            this.feldEmail.AuswahlBoxSQLSpalteVALUE = null;
            this.feldEmail.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.None;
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
            this.feldEmail.Location = new System.Drawing.Point(8, 161);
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
            this.feldEmail.TabIndex = 21;
            this.feldEmail.Wert = null;
            this.feldEmail.WertID = null;
            this.feldEmail.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeldDyn_HasChanged);
            // 
            // feldFax
            // 
            this.feldFax.Anzahl_Zeilen = 1;
            this.feldFax.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldFax.AuswahlBoxSQL = null;
            this.feldFax.AuswahlBoxSQLSpalteID = null;
            this.feldFax.AuswahlBoxSQLSpaltenVisible = null;
            this.feldFax.AuswahlBoxSQLSpalteVALUE = null;
            this.feldFax.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.None;
            this.feldFax.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldFax.Berechtigt = true;
            this.feldFax.Bezeichnung = "Telefax";
            this.feldFax.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldFax.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldFax.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldFax.DatenTyp = "VARCHAR";
            this.feldFax.Default = null;
            this.feldFax.Editierbar = true;
            this.feldFax.FeldDefinitionID = 0;
            this.feldFax.Location = new System.Drawing.Point(385, 131);
            this.feldFax.Maskiert = false;
            this.feldFax.MaximaleBreite = false;
            this.feldFax.MaxLength = 450;
            this.feldFax.Name = "feldFax";
            this.feldFax.Pflichtfeld = false;
            this.feldFax.Regel = null;
            this.feldFax.RegelToolTip = null;
            this.feldFax.Sichtbar = true;
            this.feldFax.Size = new System.Drawing.Size(392, 24);
            this.feldFax.Spaltenname = "";
            this.feldFax.TabIndex = 20;
            this.feldFax.Wert = null;
            this.feldFax.WertID = null;
            this.feldFax.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeldDyn_HasChanged);
            // 
            // feldTelefon
            // 
            this.feldTelefon.Anzahl_Zeilen = 1;
            this.feldTelefon.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldTelefon.AuswahlBoxSQL = null;
            this.feldTelefon.AuswahlBoxSQLSpalteID = null;
            this.feldTelefon.AuswahlBoxSQLSpaltenVisible = null;
            this.feldTelefon.AuswahlBoxSQLSpalteVALUE = null;
            this.feldTelefon.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.None;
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
            this.feldTelefon.Location = new System.Drawing.Point(8, 131);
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
            this.feldTelefon.TabIndex = 19;
            this.feldTelefon.Wert = null;
            this.feldTelefon.WertID = null;
            this.feldTelefon.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeldDyn_HasChanged);
            // 
            // feldOrt
            // 
            this.feldOrt.Anzahl_Zeilen = 1;
            this.feldOrt.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldOrt.AuswahlBoxSQL = null;
            this.feldOrt.AuswahlBoxSQLSpalteID = null;
            this.feldOrt.AuswahlBoxSQLSpaltenVisible = null;
            this.feldOrt.AuswahlBoxSQLSpalteVALUE = null;
            this.feldOrt.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.None;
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
            this.feldOrt.Location = new System.Drawing.Point(385, 101);
            this.feldOrt.Maskiert = false;
            this.feldOrt.MaximaleBreite = false;
            this.feldOrt.MaxLength = 450;
            this.feldOrt.Name = "feldOrt";
            this.feldOrt.Pflichtfeld = true;
            this.feldOrt.Regel = null;
            this.feldOrt.RegelToolTip = null;
            this.feldOrt.Sichtbar = true;
            this.feldOrt.Size = new System.Drawing.Size(392, 24);
            this.feldOrt.Spaltenname = "";
            this.feldOrt.TabIndex = 18;
            this.feldOrt.Wert = null;
            this.feldOrt.WertID = null;
            this.feldOrt.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeldDyn_HasChanged);
            // 
            // lblTexte
            // 
            this.lblTexte.AutoSize = true;
            this.lblTexte.Location = new System.Drawing.Point(4, 262);
            this.lblTexte.Name = "lblTexte";
            this.lblTexte.Size = new System.Drawing.Size(37, 13);
            this.lblTexte.TabIndex = 25;
            this.lblTexte.Text = "Texte:";
            // 
            // feldTextSumme
            // 
            this.feldTextSumme.Anzahl_Zeilen = 1;
            this.feldTextSumme.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldTextSumme.AuswahlBoxSQL = null;
            this.feldTextSumme.AuswahlBoxSQLSpalteID = null;
            this.feldTextSumme.AuswahlBoxSQLSpaltenVisible = null;
            this.feldTextSumme.AuswahlBoxSQLSpalteVALUE = null;
            this.feldTextSumme.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.None;
            this.feldTextSumme.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldTextSumme.Berechtigt = true;
            this.feldTextSumme.Bezeichnung = "Text Summe";
            this.feldTextSumme.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldTextSumme.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldTextSumme.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldTextSumme.DatenTyp = "VARCHAR";
            this.feldTextSumme.Default = null;
            this.feldTextSumme.Editierbar = true;
            this.feldTextSumme.FeldDefinitionID = 0;
            this.feldTextSumme.Location = new System.Drawing.Point(7, 278);
            this.feldTextSumme.Maskiert = false;
            this.feldTextSumme.MaximaleBreite = true;
            this.feldTextSumme.MaxLength = 450;
            this.feldTextSumme.Name = "feldTextSumme";
            this.feldTextSumme.Pflichtfeld = true;
            this.feldTextSumme.Regel = null;
            this.feldTextSumme.RegelToolTip = null;
            this.feldTextSumme.Sichtbar = true;
            this.feldTextSumme.Size = new System.Drawing.Size(765, 24);
            this.feldTextSumme.Spaltenname = "";
            this.feldTextSumme.TabIndex = 26;
            this.feldTextSumme.Wert = null;
            this.feldTextSumme.WertID = null;
            this.feldTextSumme.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeldDyn_HasChanged);
            // 
            // feldTextMwStNormal
            // 
            this.feldTextMwStNormal.Anzahl_Zeilen = 1;
            this.feldTextMwStNormal.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldTextMwStNormal.AuswahlBoxSQL = null;
            this.feldTextMwStNormal.AuswahlBoxSQLSpalteID = null;
            this.feldTextMwStNormal.AuswahlBoxSQLSpaltenVisible = null;
            this.feldTextMwStNormal.AuswahlBoxSQLSpalteVALUE = null;
            this.feldTextMwStNormal.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.None;
            this.feldTextMwStNormal.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldTextMwStNormal.Berechtigt = true;
            this.feldTextMwStNormal.Bezeichnung = "Text MwStNormal";
            this.feldTextMwStNormal.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldTextMwStNormal.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldTextMwStNormal.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldTextMwStNormal.DatenTyp = "VARCHAR";
            this.feldTextMwStNormal.Default = null;
            this.feldTextMwStNormal.Editierbar = true;
            this.feldTextMwStNormal.FeldDefinitionID = 0;
            this.feldTextMwStNormal.Location = new System.Drawing.Point(8, 308);
            this.feldTextMwStNormal.Maskiert = false;
            this.feldTextMwStNormal.MaximaleBreite = true;
            this.feldTextMwStNormal.MaxLength = 450;
            this.feldTextMwStNormal.Name = "feldTextMwStNormal";
            this.feldTextMwStNormal.Pflichtfeld = true;
            this.feldTextMwStNormal.Regel = null;
            this.feldTextMwStNormal.RegelToolTip = null;
            this.feldTextMwStNormal.Sichtbar = true;
            this.feldTextMwStNormal.Size = new System.Drawing.Size(765, 24);
            this.feldTextMwStNormal.Spaltenname = "";
            this.feldTextMwStNormal.TabIndex = 27;
            this.feldTextMwStNormal.Wert = null;
            this.feldTextMwStNormal.WertID = null;
            this.feldTextMwStNormal.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeldDyn_HasChanged);
            // 
            // feldTextMwStRedu
            // 
            this.feldTextMwStRedu.Anzahl_Zeilen = 1;
            this.feldTextMwStRedu.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldTextMwStRedu.AuswahlBoxSQL = null;
            this.feldTextMwStRedu.AuswahlBoxSQLSpalteID = null;
            this.feldTextMwStRedu.AuswahlBoxSQLSpaltenVisible = null;
            this.feldTextMwStRedu.AuswahlBoxSQLSpalteVALUE = null;
            this.feldTextMwStRedu.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.None;
            this.feldTextMwStRedu.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldTextMwStRedu.Berechtigt = true;
            this.feldTextMwStRedu.Bezeichnung = "Text MwStRedu";
            this.feldTextMwStRedu.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldTextMwStRedu.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldTextMwStRedu.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldTextMwStRedu.DatenTyp = "VARCHAR";
            this.feldTextMwStRedu.Default = null;
            this.feldTextMwStRedu.Editierbar = true;
            this.feldTextMwStRedu.FeldDefinitionID = 0;
            this.feldTextMwStRedu.Location = new System.Drawing.Point(8, 338);
            this.feldTextMwStRedu.Maskiert = false;
            this.feldTextMwStRedu.MaximaleBreite = true;
            this.feldTextMwStRedu.MaxLength = 450;
            this.feldTextMwStRedu.Name = "feldTextMwStRedu";
            this.feldTextMwStRedu.Pflichtfeld = true;
            this.feldTextMwStRedu.Regel = null;
            this.feldTextMwStRedu.RegelToolTip = null;
            this.feldTextMwStRedu.Sichtbar = true;
            this.feldTextMwStRedu.Size = new System.Drawing.Size(765, 24);
            this.feldTextMwStRedu.Spaltenname = "";
            this.feldTextMwStRedu.TabIndex = 28;
            this.feldTextMwStRedu.Wert = null;
            this.feldTextMwStRedu.WertID = null;
            this.feldTextMwStRedu.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeldDyn_HasChanged);
            // 
            // feldTextGesamtSumme
            // 
            this.feldTextGesamtSumme.Anzahl_Zeilen = 1;
            this.feldTextGesamtSumme.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldTextGesamtSumme.AuswahlBoxSQL = null;
            this.feldTextGesamtSumme.AuswahlBoxSQLSpalteID = null;
            this.feldTextGesamtSumme.AuswahlBoxSQLSpaltenVisible = null;
            this.feldTextGesamtSumme.AuswahlBoxSQLSpalteVALUE = null;
            this.feldTextGesamtSumme.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.None;
            this.feldTextGesamtSumme.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldTextGesamtSumme.Berechtigt = true;
            this.feldTextGesamtSumme.Bezeichnung = "Text GesamtSumme";
            this.feldTextGesamtSumme.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldTextGesamtSumme.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldTextGesamtSumme.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldTextGesamtSumme.DatenTyp = "VARCHAR";
            this.feldTextGesamtSumme.Default = null;
            this.feldTextGesamtSumme.Editierbar = true;
            this.feldTextGesamtSumme.FeldDefinitionID = 0;
            this.feldTextGesamtSumme.Location = new System.Drawing.Point(8, 368);
            this.feldTextGesamtSumme.Maskiert = false;
            this.feldTextGesamtSumme.MaximaleBreite = true;
            this.feldTextGesamtSumme.MaxLength = 450;
            this.feldTextGesamtSumme.Name = "feldTextGesamtSumme";
            this.feldTextGesamtSumme.Pflichtfeld = true;
            this.feldTextGesamtSumme.Regel = null;
            this.feldTextGesamtSumme.RegelToolTip = null;
            this.feldTextGesamtSumme.Sichtbar = true;
            this.feldTextGesamtSumme.Size = new System.Drawing.Size(765, 24);
            this.feldTextGesamtSumme.Spaltenname = "";
            this.feldTextGesamtSumme.TabIndex = 29;
            this.feldTextGesamtSumme.Wert = null;
            this.feldTextGesamtSumme.WertID = null;
            this.feldTextGesamtSumme.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeldDyn_HasChanged);
            // 
            // feldTextRabattProzent
            // 
            this.feldTextRabattProzent.Anzahl_Zeilen = 1;
            this.feldTextRabattProzent.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldTextRabattProzent.AuswahlBoxSQL = null;
            this.feldTextRabattProzent.AuswahlBoxSQLSpalteID = null;
            this.feldTextRabattProzent.AuswahlBoxSQLSpaltenVisible = null;
            this.feldTextRabattProzent.AuswahlBoxSQLSpalteVALUE = null;
            this.feldTextRabattProzent.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.None;
            this.feldTextRabattProzent.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldTextRabattProzent.Berechtigt = true;
            this.feldTextRabattProzent.Bezeichnung = "Text RabattProzent";
            this.feldTextRabattProzent.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldTextRabattProzent.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldTextRabattProzent.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldTextRabattProzent.DatenTyp = "VARCHAR";
            this.feldTextRabattProzent.Default = null;
            this.feldTextRabattProzent.Editierbar = true;
            this.feldTextRabattProzent.FeldDefinitionID = 0;
            this.feldTextRabattProzent.Location = new System.Drawing.Point(8, 398);
            this.feldTextRabattProzent.Maskiert = false;
            this.feldTextRabattProzent.MaximaleBreite = true;
            this.feldTextRabattProzent.MaxLength = 450;
            this.feldTextRabattProzent.Name = "feldTextRabattProzent";
            this.feldTextRabattProzent.Pflichtfeld = true;
            this.feldTextRabattProzent.Regel = null;
            this.feldTextRabattProzent.RegelToolTip = null;
            this.feldTextRabattProzent.Sichtbar = true;
            this.feldTextRabattProzent.Size = new System.Drawing.Size(765, 24);
            this.feldTextRabattProzent.Spaltenname = "";
            this.feldTextRabattProzent.TabIndex = 30;
            this.feldTextRabattProzent.Wert = null;
            this.feldTextRabattProzent.WertID = null;
            this.feldTextRabattProzent.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeldDyn_HasChanged);
            // 
            // feldTextRabattEuro
            // 
            this.feldTextRabattEuro.Anzahl_Zeilen = 1;
            this.feldTextRabattEuro.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldTextRabattEuro.AuswahlBoxSQL = null;
            this.feldTextRabattEuro.AuswahlBoxSQLSpalteID = null;
            this.feldTextRabattEuro.AuswahlBoxSQLSpaltenVisible = null;
            this.feldTextRabattEuro.AuswahlBoxSQLSpalteVALUE = null;
            this.feldTextRabattEuro.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.None;
            this.feldTextRabattEuro.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldTextRabattEuro.Berechtigt = true;
            this.feldTextRabattEuro.Bezeichnung = "Text RabattEuro";
            this.feldTextRabattEuro.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldTextRabattEuro.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldTextRabattEuro.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldTextRabattEuro.DatenTyp = "VARCHAR";
            this.feldTextRabattEuro.Default = null;
            this.feldTextRabattEuro.Editierbar = true;
            this.feldTextRabattEuro.FeldDefinitionID = 0;
            this.feldTextRabattEuro.Location = new System.Drawing.Point(7, 428);
            this.feldTextRabattEuro.Maskiert = false;
            this.feldTextRabattEuro.MaximaleBreite = true;
            this.feldTextRabattEuro.MaxLength = 450;
            this.feldTextRabattEuro.Name = "feldTextRabattEuro";
            this.feldTextRabattEuro.Pflichtfeld = true;
            this.feldTextRabattEuro.Regel = null;
            this.feldTextRabattEuro.RegelToolTip = null;
            this.feldTextRabattEuro.Sichtbar = true;
            this.feldTextRabattEuro.Size = new System.Drawing.Size(765, 24);
            this.feldTextRabattEuro.Spaltenname = "";
            this.feldTextRabattEuro.TabIndex = 31;
            this.feldTextRabattEuro.Wert = null;
            this.feldTextRabattEuro.WertID = null;
            this.feldTextRabattEuro.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeldDyn_HasChanged);
            // 
            // feldTextGesamtSummeMitRabatt
            // 
            this.feldTextGesamtSummeMitRabatt.Anzahl_Zeilen = 1;
            this.feldTextGesamtSummeMitRabatt.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldTextGesamtSummeMitRabatt.AuswahlBoxSQL = null;
            this.feldTextGesamtSummeMitRabatt.AuswahlBoxSQLSpalteID = null;
            this.feldTextGesamtSummeMitRabatt.AuswahlBoxSQLSpaltenVisible = null;
            this.feldTextGesamtSummeMitRabatt.AuswahlBoxSQLSpalteVALUE = null;
            this.feldTextGesamtSummeMitRabatt.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.None;
            this.feldTextGesamtSummeMitRabatt.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldTextGesamtSummeMitRabatt.Berechtigt = true;
            this.feldTextGesamtSummeMitRabatt.Bezeichnung = "Text GesamtSummeMitRabatt";
            this.feldTextGesamtSummeMitRabatt.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldTextGesamtSummeMitRabatt.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldTextGesamtSummeMitRabatt.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldTextGesamtSummeMitRabatt.DatenTyp = "VARCHAR";
            this.feldTextGesamtSummeMitRabatt.Default = null;
            this.feldTextGesamtSummeMitRabatt.Editierbar = true;
            this.feldTextGesamtSummeMitRabatt.FeldDefinitionID = 0;
            this.feldTextGesamtSummeMitRabatt.Location = new System.Drawing.Point(8, 458);
            this.feldTextGesamtSummeMitRabatt.Maskiert = false;
            this.feldTextGesamtSummeMitRabatt.MaximaleBreite = true;
            this.feldTextGesamtSummeMitRabatt.MaxLength = 450;
            this.feldTextGesamtSummeMitRabatt.Name = "feldTextGesamtSummeMitRabatt";
            this.feldTextGesamtSummeMitRabatt.Pflichtfeld = true;
            this.feldTextGesamtSummeMitRabatt.Regel = null;
            this.feldTextGesamtSummeMitRabatt.RegelToolTip = null;
            this.feldTextGesamtSummeMitRabatt.Sichtbar = true;
            this.feldTextGesamtSummeMitRabatt.Size = new System.Drawing.Size(765, 24);
            this.feldTextGesamtSummeMitRabatt.Spaltenname = "";
            this.feldTextGesamtSummeMitRabatt.TabIndex = 32;
            this.feldTextGesamtSummeMitRabatt.Wert = null;
            this.feldTextGesamtSummeMitRabatt.WertID = null;
            this.feldTextGesamtSummeMitRabatt.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeldDyn_HasChanged);
            // 
            // Konfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlFooter);
            this.Name = "Konfiguration";
            this.Size = new System.Drawing.Size(785, 538);
            this.pnlFooter.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnAbbrechen;
        private ZenraVo.CTR.HuDatenfeldDyn feldName;
        private ZenraVo.CTR.HuDatenfeldDyn feldAbteilung;
        private ZenraVo.CTR.HuDatenfeldDyn feldStrasse;
        private ZenraVo.CTR.HuDatenfeldDyn feldMwStNormal;
        private ZenraVo.CTR.HuDatenfeldDyn feldPLZ;
        private System.Windows.Forms.Panel panel1;
        private ZenraVo.CTR.HuDatenfeldDyn feldWWW;
        private ZenraVo.CTR.HuDatenfeldDyn feldEmail;
        private ZenraVo.CTR.HuDatenfeldDyn feldFax;
        private ZenraVo.CTR.HuDatenfeldDyn feldTelefon;
        private ZenraVo.CTR.HuDatenfeldDyn feldOrt;
        private ZenraVo.CTR.HuDatenfeldDyn feldMwStReduziert;
        private ZenraVo.CTR.HuDatenfeldDyn feldSAPaktiv;
        private ZenraVo.CTR.HuDatenfeldDyn feldTextGesamtSummeMitRabatt;
        private ZenraVo.CTR.HuDatenfeldDyn feldTextRabattEuro;
        private ZenraVo.CTR.HuDatenfeldDyn feldTextRabattProzent;
        private ZenraVo.CTR.HuDatenfeldDyn feldTextGesamtSumme;
        private ZenraVo.CTR.HuDatenfeldDyn feldTextMwStRedu;
        private ZenraVo.CTR.HuDatenfeldDyn feldTextMwStNormal;
        private ZenraVo.CTR.HuDatenfeldDyn feldTextSumme;
        private System.Windows.Forms.Label lblTexte;
    }
}
