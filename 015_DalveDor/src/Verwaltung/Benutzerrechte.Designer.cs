namespace DalveDor.Verwaltung
{
    partial class Benutzerrechte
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Benutzerrechte));
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.feldORDER = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldREADOTHER = new ZenraVo.CTR.HuDatenfeldDyn();
            this.lblREADOTHER = new System.Windows.Forms.Label();
            this.lblORDER = new System.Windows.Forms.Label();
            this.lblDENYOTHER = new System.Windows.Forms.Label();
            this.feldDENYOTHER = new ZenraVo.CTR.HuDatenfeldDyn();
            this.lblCANCELOWN = new System.Windows.Forms.Label();
            this.feldCANCELOWN = new ZenraVo.CTR.HuDatenfeldDyn();
            this.lblCANCELALL = new System.Windows.Forms.Label();
            this.feldCANCELALL = new ZenraVo.CTR.HuDatenfeldDyn();
            this.lblEDITALL = new System.Windows.Forms.Label();
            this.feldEDITALL = new ZenraVo.CTR.HuDatenfeldDyn();
            this.lblDELETE = new System.Windows.Forms.Label();
            this.feldDELETE = new ZenraVo.CTR.HuDatenfeldDyn();
            this.lblEDITKREDITOR = new System.Windows.Forms.Label();
            this.feldEDITKREDITOR = new ZenraVo.CTR.HuDatenfeldDyn();
            this.lblSENDTOSAP = new System.Windows.Forms.Label();
            this.feldSENDTOSAP = new ZenraVo.CTR.HuDatenfeldDyn();
            this.label1 = new System.Windows.Forms.Label();
            this.feldEDITPOSITIONEN = new ZenraVo.CTR.HuDatenfeldDyn();
            this.label2 = new System.Windows.Forms.Label();
            this.feldSETSTATUS = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldEinkaeufergruppe = new ZenraVo.CTR.HuDatenfeldDyn();
            this.pnlFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFooter
            // 
            this.pnlFooter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlFooter.Controls.Add(this.btnSave);
            this.pnlFooter.Controls.Add(this.btnAbbrechen);
            this.pnlFooter.Location = new System.Drawing.Point(12, 412);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(374, 46);
            this.pnlFooter.TabIndex = 12;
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
            this.btnAbbrechen.Location = new System.Drawing.Point(212, 11);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(150, 23);
            this.btnAbbrechen.TabIndex = 1;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // feldORDER
            // 
            this.feldORDER.Anzahl_Zeilen = 1;
            this.feldORDER.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldORDER.AuswahlBoxSQL = null;
            this.feldORDER.AuswahlBoxSQLSpalteID = null;
            this.feldORDER.AuswahlBoxSQLSpaltenVisible = null;
            this.feldORDER.AuswahlBoxSQLSpalteVALUE = null;
            this.feldORDER.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.DropDownList;
            this.feldORDER.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldORDER.Berechtigt = true;
            this.feldORDER.Bezeichnung = "";
            this.feldORDER.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldORDER.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldORDER.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldORDER.DatenTyp = "BIT";
            this.feldORDER.Default = null;
            this.feldORDER.Editierbar = true;
            this.feldORDER.FeldDefinitionID = 0;
            this.feldORDER.Location = new System.Drawing.Point(60, 14);
            this.feldORDER.Maskiert = false;
            this.feldORDER.MaximaleBreite = false;
            this.feldORDER.MaxLength = 450;
            this.feldORDER.Name = "feldORDER";
            this.feldORDER.Pflichtfeld = false;
            this.feldORDER.Regel = null;
            this.feldORDER.RegelToolTip = "";
            this.feldORDER.Sichtbar = true;
            this.feldORDER.Size = new System.Drawing.Size(392, 24);
            this.feldORDER.Spaltenname = "";
            this.feldORDER.TabIndex = 25;
            this.feldORDER.Wert = null;
            this.feldORDER.WertID = null;
            this.feldORDER.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_HasChanged);
            // 
            // feldREADOTHER
            // 
            this.feldREADOTHER.Anzahl_Zeilen = 1;
            this.feldREADOTHER.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldREADOTHER.AuswahlBoxSQL = null;
            this.feldREADOTHER.AuswahlBoxSQLSpalteID = null;
            this.feldREADOTHER.AuswahlBoxSQLSpaltenVisible = null;
            this.feldREADOTHER.AuswahlBoxSQLSpalteVALUE = null;
            this.feldREADOTHER.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.DropDownList;
            this.feldREADOTHER.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldREADOTHER.Berechtigt = true;
            this.feldREADOTHER.Bezeichnung = "";
            this.feldREADOTHER.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldREADOTHER.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldREADOTHER.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldREADOTHER.DatenTyp = "BIT";
            this.feldREADOTHER.Default = null;
            this.feldREADOTHER.Editierbar = true;
            this.feldREADOTHER.FeldDefinitionID = 0;
            this.feldREADOTHER.Location = new System.Drawing.Point(60, 44);
            this.feldREADOTHER.Maskiert = false;
            this.feldREADOTHER.MaximaleBreite = false;
            this.feldREADOTHER.MaxLength = 450;
            this.feldREADOTHER.Name = "feldREADOTHER";
            this.feldREADOTHER.Pflichtfeld = false;
            this.feldREADOTHER.Regel = null;
            this.feldREADOTHER.RegelToolTip = "";
            this.feldREADOTHER.Sichtbar = true;
            this.feldREADOTHER.Size = new System.Drawing.Size(392, 24);
            this.feldREADOTHER.Spaltenname = "";
            this.feldREADOTHER.TabIndex = 26;
            this.feldREADOTHER.Wert = null;
            this.feldREADOTHER.WertID = null;
            this.feldREADOTHER.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_HasChanged);
            // 
            // lblREADOTHER
            // 
            this.lblREADOTHER.AutoSize = true;
            this.lblREADOTHER.Location = new System.Drawing.Point(11, 49);
            this.lblREADOTHER.Name = "lblREADOTHER";
            this.lblREADOTHER.Size = new System.Drawing.Size(191, 13);
            this.lblREADOTHER.TabIndex = 27;
            this.lblREADOTHER.Text = "Hat Leserecht auf fremde Bestellungen";
            // 
            // lblORDER
            // 
            this.lblORDER.AutoSize = true;
            this.lblORDER.Location = new System.Drawing.Point(11, 19);
            this.lblORDER.Name = "lblORDER";
            this.lblORDER.Size = new System.Drawing.Size(151, 13);
            this.lblORDER.TabIndex = 28;
            this.lblORDER.Text = "Darf Bestellungen durchführen";
            // 
            // lblDENYOTHER
            // 
            this.lblDENYOTHER.AutoSize = true;
            this.lblDENYOTHER.Location = new System.Drawing.Point(11, 80);
            this.lblDENYOTHER.Name = "lblDENYOTHER";
            this.lblDENYOTHER.Size = new System.Drawing.Size(173, 13);
            this.lblDENYOTHER.TabIndex = 30;
            this.lblDENYOTHER.Text = "Darf fremde Bestellungen ablehnen";
            // 
            // feldDENYOTHER
            // 
            this.feldDENYOTHER.Anzahl_Zeilen = 1;
            this.feldDENYOTHER.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldDENYOTHER.AuswahlBoxSQL = null;
            this.feldDENYOTHER.AuswahlBoxSQLSpalteID = null;
            this.feldDENYOTHER.AuswahlBoxSQLSpaltenVisible = null;
            this.feldDENYOTHER.AuswahlBoxSQLSpalteVALUE = null;
            this.feldDENYOTHER.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.DropDownList;
            this.feldDENYOTHER.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldDENYOTHER.Berechtigt = true;
            this.feldDENYOTHER.Bezeichnung = "";
            this.feldDENYOTHER.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldDENYOTHER.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldDENYOTHER.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldDENYOTHER.DatenTyp = "BIT";
            this.feldDENYOTHER.Default = null;
            this.feldDENYOTHER.Editierbar = true;
            this.feldDENYOTHER.FeldDefinitionID = 0;
            this.feldDENYOTHER.Location = new System.Drawing.Point(60, 75);
            this.feldDENYOTHER.Maskiert = false;
            this.feldDENYOTHER.MaximaleBreite = false;
            this.feldDENYOTHER.MaxLength = 450;
            this.feldDENYOTHER.Name = "feldDENYOTHER";
            this.feldDENYOTHER.Pflichtfeld = false;
            this.feldDENYOTHER.Regel = null;
            this.feldDENYOTHER.RegelToolTip = "";
            this.feldDENYOTHER.Sichtbar = true;
            this.feldDENYOTHER.Size = new System.Drawing.Size(392, 24);
            this.feldDENYOTHER.Spaltenname = "";
            this.feldDENYOTHER.TabIndex = 29;
            this.feldDENYOTHER.Wert = null;
            this.feldDENYOTHER.WertID = null;
            this.feldDENYOTHER.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_HasChanged);
            // 
            // lblCANCELOWN
            // 
            this.lblCANCELOWN.AutoSize = true;
            this.lblCANCELOWN.Location = new System.Drawing.Point(11, 113);
            this.lblCANCELOWN.Name = "lblCANCELOWN";
            this.lblCANCELOWN.Size = new System.Drawing.Size(175, 13);
            this.lblCANCELOWN.TabIndex = 32;
            this.lblCANCELOWN.Text = "Darf eigene Bestellungen stornieren";
            // 
            // feldCANCELOWN
            // 
            this.feldCANCELOWN.Anzahl_Zeilen = 1;
            this.feldCANCELOWN.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldCANCELOWN.AuswahlBoxSQL = null;
            this.feldCANCELOWN.AuswahlBoxSQLSpalteID = null;
            this.feldCANCELOWN.AuswahlBoxSQLSpaltenVisible = null;
            this.feldCANCELOWN.AuswahlBoxSQLSpalteVALUE = null;
            this.feldCANCELOWN.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.DropDownList;
            this.feldCANCELOWN.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldCANCELOWN.Berechtigt = true;
            this.feldCANCELOWN.Bezeichnung = "";
            this.feldCANCELOWN.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldCANCELOWN.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldCANCELOWN.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldCANCELOWN.DatenTyp = "BIT";
            this.feldCANCELOWN.Default = null;
            this.feldCANCELOWN.Editierbar = true;
            this.feldCANCELOWN.FeldDefinitionID = 0;
            this.feldCANCELOWN.Location = new System.Drawing.Point(60, 108);
            this.feldCANCELOWN.Maskiert = false;
            this.feldCANCELOWN.MaximaleBreite = false;
            this.feldCANCELOWN.MaxLength = 450;
            this.feldCANCELOWN.Name = "feldCANCELOWN";
            this.feldCANCELOWN.Pflichtfeld = false;
            this.feldCANCELOWN.Regel = null;
            this.feldCANCELOWN.RegelToolTip = "";
            this.feldCANCELOWN.Sichtbar = true;
            this.feldCANCELOWN.Size = new System.Drawing.Size(392, 24);
            this.feldCANCELOWN.Spaltenname = "";
            this.feldCANCELOWN.TabIndex = 31;
            this.feldCANCELOWN.Wert = null;
            this.feldCANCELOWN.WertID = null;
            this.feldCANCELOWN.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_HasChanged);
            // 
            // lblCANCELALL
            // 
            this.lblCANCELALL.AutoSize = true;
            this.lblCANCELALL.Location = new System.Drawing.Point(11, 144);
            this.lblCANCELALL.Name = "lblCANCELALL";
            this.lblCANCELALL.Size = new System.Drawing.Size(175, 13);
            this.lblCANCELALL.TabIndex = 34;
            this.lblCANCELALL.Text = "Darf fremde Bestellungen stornieren";
            // 
            // feldCANCELALL
            // 
            this.feldCANCELALL.Anzahl_Zeilen = 1;
            this.feldCANCELALL.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldCANCELALL.AuswahlBoxSQL = null;
            this.feldCANCELALL.AuswahlBoxSQLSpalteID = null;
            this.feldCANCELALL.AuswahlBoxSQLSpaltenVisible = null;
            this.feldCANCELALL.AuswahlBoxSQLSpalteVALUE = null;
            this.feldCANCELALL.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.DropDownList;
            this.feldCANCELALL.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldCANCELALL.Berechtigt = true;
            this.feldCANCELALL.Bezeichnung = "";
            this.feldCANCELALL.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldCANCELALL.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldCANCELALL.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldCANCELALL.DatenTyp = "BIT";
            this.feldCANCELALL.Default = null;
            this.feldCANCELALL.Editierbar = true;
            this.feldCANCELALL.FeldDefinitionID = 0;
            this.feldCANCELALL.Location = new System.Drawing.Point(60, 139);
            this.feldCANCELALL.Maskiert = false;
            this.feldCANCELALL.MaximaleBreite = false;
            this.feldCANCELALL.MaxLength = 450;
            this.feldCANCELALL.Name = "feldCANCELALL";
            this.feldCANCELALL.Pflichtfeld = false;
            this.feldCANCELALL.Regel = null;
            this.feldCANCELALL.RegelToolTip = "";
            this.feldCANCELALL.Sichtbar = true;
            this.feldCANCELALL.Size = new System.Drawing.Size(392, 24);
            this.feldCANCELALL.Spaltenname = "";
            this.feldCANCELALL.TabIndex = 33;
            this.feldCANCELALL.Wert = null;
            this.feldCANCELALL.WertID = null;
            this.feldCANCELALL.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_HasChanged);
            // 
            // lblEDITALL
            // 
            this.lblEDITALL.AutoSize = true;
            this.lblEDITALL.Location = new System.Drawing.Point(11, 176);
            this.lblEDITALL.Name = "lblEDITALL";
            this.lblEDITALL.Size = new System.Drawing.Size(179, 13);
            this.lblEDITALL.TabIndex = 36;
            this.lblEDITALL.Text = "Darf fremde Bestellungen bearbeiten";
            // 
            // feldEDITALL
            // 
            this.feldEDITALL.Anzahl_Zeilen = 1;
            this.feldEDITALL.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldEDITALL.AuswahlBoxSQL = null;
            this.feldEDITALL.AuswahlBoxSQLSpalteID = null;
            this.feldEDITALL.AuswahlBoxSQLSpaltenVisible = null;
            this.feldEDITALL.AuswahlBoxSQLSpalteVALUE = null;
            this.feldEDITALL.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.DropDownList;
            this.feldEDITALL.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldEDITALL.Berechtigt = true;
            this.feldEDITALL.Bezeichnung = "";
            this.feldEDITALL.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldEDITALL.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldEDITALL.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldEDITALL.DatenTyp = "BIT";
            this.feldEDITALL.Default = null;
            this.feldEDITALL.Editierbar = true;
            this.feldEDITALL.FeldDefinitionID = 0;
            this.feldEDITALL.Location = new System.Drawing.Point(60, 171);
            this.feldEDITALL.Maskiert = false;
            this.feldEDITALL.MaximaleBreite = false;
            this.feldEDITALL.MaxLength = 450;
            this.feldEDITALL.Name = "feldEDITALL";
            this.feldEDITALL.Pflichtfeld = false;
            this.feldEDITALL.Regel = null;
            this.feldEDITALL.RegelToolTip = "";
            this.feldEDITALL.Sichtbar = true;
            this.feldEDITALL.Size = new System.Drawing.Size(392, 24);
            this.feldEDITALL.Spaltenname = "";
            this.feldEDITALL.TabIndex = 35;
            this.feldEDITALL.Wert = null;
            this.feldEDITALL.WertID = null;
            this.feldEDITALL.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_HasChanged);
            // 
            // lblDELETE
            // 
            this.lblDELETE.AutoSize = true;
            this.lblDELETE.Location = new System.Drawing.Point(11, 206);
            this.lblDELETE.Name = "lblDELETE";
            this.lblDELETE.Size = new System.Drawing.Size(131, 13);
            this.lblDELETE.TabIndex = 38;
            this.lblDELETE.Text = "Darf Bestellungen löschen";
            // 
            // feldDELETE
            // 
            this.feldDELETE.Anzahl_Zeilen = 1;
            this.feldDELETE.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldDELETE.AuswahlBoxSQL = null;
            this.feldDELETE.AuswahlBoxSQLSpalteID = null;
            this.feldDELETE.AuswahlBoxSQLSpaltenVisible = null;
            this.feldDELETE.AuswahlBoxSQLSpalteVALUE = null;
            this.feldDELETE.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.DropDownList;
            this.feldDELETE.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldDELETE.Berechtigt = true;
            this.feldDELETE.Bezeichnung = "";
            this.feldDELETE.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldDELETE.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldDELETE.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldDELETE.DatenTyp = "BIT";
            this.feldDELETE.Default = null;
            this.feldDELETE.Editierbar = true;
            this.feldDELETE.FeldDefinitionID = 0;
            this.feldDELETE.Location = new System.Drawing.Point(60, 201);
            this.feldDELETE.Maskiert = false;
            this.feldDELETE.MaximaleBreite = false;
            this.feldDELETE.MaxLength = 450;
            this.feldDELETE.Name = "feldDELETE";
            this.feldDELETE.Pflichtfeld = false;
            this.feldDELETE.Regel = null;
            this.feldDELETE.RegelToolTip = "";
            this.feldDELETE.Sichtbar = true;
            this.feldDELETE.Size = new System.Drawing.Size(392, 24);
            this.feldDELETE.Spaltenname = "";
            this.feldDELETE.TabIndex = 37;
            this.feldDELETE.Wert = null;
            this.feldDELETE.WertID = null;
            this.feldDELETE.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_HasChanged);
            // 
            // lblEDITKREDITOR
            // 
            this.lblEDITKREDITOR.AutoSize = true;
            this.lblEDITKREDITOR.Location = new System.Drawing.Point(12, 236);
            this.lblEDITKREDITOR.Name = "lblEDITKREDITOR";
            this.lblEDITKREDITOR.Size = new System.Drawing.Size(174, 13);
            this.lblEDITKREDITOR.TabIndex = 42;
            this.lblEDITKREDITOR.Text = "Darf Kreditorennummern bearbeiten";
            // 
            // feldEDITKREDITOR
            // 
            this.feldEDITKREDITOR.Anzahl_Zeilen = 1;
            this.feldEDITKREDITOR.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldEDITKREDITOR.AuswahlBoxSQL = null;
            this.feldEDITKREDITOR.AuswahlBoxSQLSpalteID = null;
            this.feldEDITKREDITOR.AuswahlBoxSQLSpaltenVisible = null;
            this.feldEDITKREDITOR.AuswahlBoxSQLSpalteVALUE = null;
            this.feldEDITKREDITOR.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.DropDownList;
            this.feldEDITKREDITOR.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldEDITKREDITOR.Berechtigt = true;
            this.feldEDITKREDITOR.Bezeichnung = "";
            this.feldEDITKREDITOR.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldEDITKREDITOR.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldEDITKREDITOR.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldEDITKREDITOR.DatenTyp = "BIT";
            this.feldEDITKREDITOR.Default = null;
            this.feldEDITKREDITOR.Editierbar = true;
            this.feldEDITKREDITOR.FeldDefinitionID = 0;
            this.feldEDITKREDITOR.Location = new System.Drawing.Point(60, 231);
            this.feldEDITKREDITOR.Maskiert = false;
            this.feldEDITKREDITOR.MaximaleBreite = false;
            this.feldEDITKREDITOR.MaxLength = 450;
            this.feldEDITKREDITOR.Name = "feldEDITKREDITOR";
            this.feldEDITKREDITOR.Pflichtfeld = false;
            this.feldEDITKREDITOR.Regel = null;
            this.feldEDITKREDITOR.RegelToolTip = "";
            this.feldEDITKREDITOR.Sichtbar = true;
            this.feldEDITKREDITOR.Size = new System.Drawing.Size(392, 24);
            this.feldEDITKREDITOR.Spaltenname = "";
            this.feldEDITKREDITOR.TabIndex = 41;
            this.feldEDITKREDITOR.Wert = null;
            this.feldEDITKREDITOR.WertID = null;
            this.feldEDITKREDITOR.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_HasChanged);
            // 
            // lblSENDTOSAP
            // 
            this.lblSENDTOSAP.AutoSize = true;
            this.lblSENDTOSAP.Location = new System.Drawing.Point(12, 329);
            this.lblSENDTOSAP.Name = "lblSENDTOSAP";
            this.lblSENDTOSAP.Size = new System.Drawing.Size(184, 13);
            this.lblSENDTOSAP.TabIndex = 48;
            this.lblSENDTOSAP.Text = "Darf Bestellungen an SAP übertragen";
            // 
            // feldSENDTOSAP
            // 
            this.feldSENDTOSAP.Anzahl_Zeilen = 1;
            this.feldSENDTOSAP.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldSENDTOSAP.AuswahlBoxSQL = null;
            this.feldSENDTOSAP.AuswahlBoxSQLSpalteID = null;
            this.feldSENDTOSAP.AuswahlBoxSQLSpaltenVisible = null;
            this.feldSENDTOSAP.AuswahlBoxSQLSpalteVALUE = null;
            this.feldSENDTOSAP.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.DropDownList;
            this.feldSENDTOSAP.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldSENDTOSAP.Berechtigt = true;
            this.feldSENDTOSAP.Bezeichnung = "";
            this.feldSENDTOSAP.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldSENDTOSAP.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldSENDTOSAP.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldSENDTOSAP.DatenTyp = "BIT";
            this.feldSENDTOSAP.Default = null;
            this.feldSENDTOSAP.Editierbar = true;
            this.feldSENDTOSAP.FeldDefinitionID = 0;
            this.feldSENDTOSAP.Location = new System.Drawing.Point(60, 322);
            this.feldSENDTOSAP.Maskiert = false;
            this.feldSENDTOSAP.MaximaleBreite = false;
            this.feldSENDTOSAP.MaxLength = 450;
            this.feldSENDTOSAP.Name = "feldSENDTOSAP";
            this.feldSENDTOSAP.Pflichtfeld = false;
            this.feldSENDTOSAP.Regel = null;
            this.feldSENDTOSAP.RegelToolTip = "";
            this.feldSENDTOSAP.Sichtbar = true;
            this.feldSENDTOSAP.Size = new System.Drawing.Size(392, 24);
            this.feldSENDTOSAP.Spaltenname = "";
            this.feldSENDTOSAP.TabIndex = 47;
            this.feldSENDTOSAP.Wert = null;
            this.feldSENDTOSAP.WertID = null;
            this.feldSENDTOSAP.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_HasChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 268);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(132, 13);
            this.label1.TabIndex = 50;
            this.label1.Text = "Darf Positionen bearbeiten";
            // 
            // feldEDITPOSITIONEN
            // 
            this.feldEDITPOSITIONEN.Anzahl_Zeilen = 1;
            this.feldEDITPOSITIONEN.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldEDITPOSITIONEN.AuswahlBoxSQL = null;
            this.feldEDITPOSITIONEN.AuswahlBoxSQLSpalteID = null;
            this.feldEDITPOSITIONEN.AuswahlBoxSQLSpaltenVisible = null;
            this.feldEDITPOSITIONEN.AuswahlBoxSQLSpalteVALUE = null;
            this.feldEDITPOSITIONEN.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.DropDownList;
            this.feldEDITPOSITIONEN.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldEDITPOSITIONEN.Berechtigt = true;
            this.feldEDITPOSITIONEN.Bezeichnung = "";
            this.feldEDITPOSITIONEN.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldEDITPOSITIONEN.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldEDITPOSITIONEN.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldEDITPOSITIONEN.DatenTyp = "BIT";
            this.feldEDITPOSITIONEN.Default = null;
            this.feldEDITPOSITIONEN.Editierbar = true;
            this.feldEDITPOSITIONEN.FeldDefinitionID = 0;
            this.feldEDITPOSITIONEN.Location = new System.Drawing.Point(60, 261);
            this.feldEDITPOSITIONEN.Maskiert = false;
            this.feldEDITPOSITIONEN.MaximaleBreite = false;
            this.feldEDITPOSITIONEN.MaxLength = 450;
            this.feldEDITPOSITIONEN.Name = "feldEDITPOSITIONEN";
            this.feldEDITPOSITIONEN.Pflichtfeld = false;
            this.feldEDITPOSITIONEN.Regel = null;
            this.feldEDITPOSITIONEN.RegelToolTip = "";
            this.feldEDITPOSITIONEN.Sichtbar = true;
            this.feldEDITPOSITIONEN.Size = new System.Drawing.Size(392, 24);
            this.feldEDITPOSITIONEN.Spaltenname = "";
            this.feldEDITPOSITIONEN.TabIndex = 49;
            this.feldEDITPOSITIONEN.Wert = null;
            this.feldEDITPOSITIONEN.WertID = null;
            this.feldEDITPOSITIONEN.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_HasChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 297);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(145, 13);
            this.label2.TabIndex = 52;
            this.label2.Text = "Darf beliebigen Status setzen";
            // 
            // feldSETSTATUS
            // 
            this.feldSETSTATUS.Anzahl_Zeilen = 1;
            this.feldSETSTATUS.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldSETSTATUS.AuswahlBoxSQL = null;
            this.feldSETSTATUS.AuswahlBoxSQLSpalteID = null;
            this.feldSETSTATUS.AuswahlBoxSQLSpaltenVisible = null;
            this.feldSETSTATUS.AuswahlBoxSQLSpalteVALUE = null;
            this.feldSETSTATUS.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.DropDownList;
            this.feldSETSTATUS.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldSETSTATUS.Berechtigt = true;
            this.feldSETSTATUS.Bezeichnung = "";
            this.feldSETSTATUS.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldSETSTATUS.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldSETSTATUS.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldSETSTATUS.DatenTyp = "BIT";
            this.feldSETSTATUS.Default = null;
            this.feldSETSTATUS.Editierbar = true;
            this.feldSETSTATUS.FeldDefinitionID = 0;
            this.feldSETSTATUS.Location = new System.Drawing.Point(60, 290);
            this.feldSETSTATUS.Maskiert = false;
            this.feldSETSTATUS.MaximaleBreite = false;
            this.feldSETSTATUS.MaxLength = 450;
            this.feldSETSTATUS.Name = "feldSETSTATUS";
            this.feldSETSTATUS.Pflichtfeld = false;
            this.feldSETSTATUS.Regel = null;
            this.feldSETSTATUS.RegelToolTip = "";
            this.feldSETSTATUS.Sichtbar = true;
            this.feldSETSTATUS.Size = new System.Drawing.Size(392, 24);
            this.feldSETSTATUS.Spaltenname = "";
            this.feldSETSTATUS.TabIndex = 51;
            this.feldSETSTATUS.Wert = null;
            this.feldSETSTATUS.WertID = null;
            this.feldSETSTATUS.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_HasChanged);
            // 
            // feldEinkaeufergruppe
            // 
            this.feldEinkaeufergruppe.Anzahl_Zeilen = 1;
            this.feldEinkaeufergruppe.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldEinkaeufergruppe.AuswahlBoxSQL = null;
            this.feldEinkaeufergruppe.AuswahlBoxSQLSpalteID = null;
            this.feldEinkaeufergruppe.AuswahlBoxSQLSpaltenVisible = null;
            this.feldEinkaeufergruppe.AuswahlBoxSQLSpalteVALUE = null;
            this.feldEinkaeufergruppe.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.DropDownList;
            this.feldEinkaeufergruppe.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldEinkaeufergruppe.Berechtigt = true;
            this.feldEinkaeufergruppe.Bezeichnung = "Einkaeufergruppe";
            this.feldEinkaeufergruppe.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldEinkaeufergruppe.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldEinkaeufergruppe.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldEinkaeufergruppe.DatenTyp = "VARCHAR";
            this.feldEinkaeufergruppe.Default = null;
            this.feldEinkaeufergruppe.Editierbar = true;
            this.feldEinkaeufergruppe.FeldDefinitionID = 0;
            this.feldEinkaeufergruppe.Location = new System.Drawing.Point(12, 357);
            this.feldEinkaeufergruppe.Maskiert = false;
            this.feldEinkaeufergruppe.MaximaleBreite = false;
            this.feldEinkaeufergruppe.MaxLength = 4;
            this.feldEinkaeufergruppe.Name = "feldEinkaeufergruppe";
            this.feldEinkaeufergruppe.Pflichtfeld = false;
            this.feldEinkaeufergruppe.Regel = null;
            this.feldEinkaeufergruppe.RegelToolTip = null;
            this.feldEinkaeufergruppe.Sichtbar = true;
            this.feldEinkaeufergruppe.Size = new System.Drawing.Size(392, 24);
            this.feldEinkaeufergruppe.Spaltenname = "";
            this.feldEinkaeufergruppe.TabIndex = 53;
            this.feldEinkaeufergruppe.Wert = null;
            this.feldEinkaeufergruppe.WertID = null;
            this.feldEinkaeufergruppe.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_HasChanged);
            // 
            // Benutzerrechte
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(400, 461);
            this.Controls.Add(this.feldEinkaeufergruppe);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.feldSETSTATUS);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.feldEDITPOSITIONEN);
            this.Controls.Add(this.lblSENDTOSAP);
            this.Controls.Add(this.feldSENDTOSAP);
            this.Controls.Add(this.lblEDITKREDITOR);
            this.Controls.Add(this.feldEDITKREDITOR);
            this.Controls.Add(this.lblDELETE);
            this.Controls.Add(this.feldDELETE);
            this.Controls.Add(this.lblEDITALL);
            this.Controls.Add(this.feldEDITALL);
            this.Controls.Add(this.lblCANCELALL);
            this.Controls.Add(this.feldCANCELALL);
            this.Controls.Add(this.lblCANCELOWN);
            this.Controls.Add(this.feldCANCELOWN);
            this.Controls.Add(this.lblDENYOTHER);
            this.Controls.Add(this.feldDENYOTHER);
            this.Controls.Add(this.lblORDER);
            this.Controls.Add(this.lblREADOTHER);
            this.Controls.Add(this.feldREADOTHER);
            this.Controls.Add(this.feldORDER);
            this.Controls.Add(this.pnlFooter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Benutzerrechte";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Benutzerrechte";
            this.Load += new System.EventHandler(this.Benutzerrechte_Load);
            this.pnlFooter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnAbbrechen;
        private ZenraVo.CTR.HuDatenfeldDyn feldORDER;
        private ZenraVo.CTR.HuDatenfeldDyn feldREADOTHER;
        private System.Windows.Forms.Label lblREADOTHER;
        private System.Windows.Forms.Label lblORDER;
        private System.Windows.Forms.Label lblDENYOTHER;
        private ZenraVo.CTR.HuDatenfeldDyn feldDENYOTHER;
        private System.Windows.Forms.Label lblCANCELOWN;
        private ZenraVo.CTR.HuDatenfeldDyn feldCANCELOWN;
        private System.Windows.Forms.Label lblCANCELALL;
        private ZenraVo.CTR.HuDatenfeldDyn feldCANCELALL;
        private System.Windows.Forms.Label lblEDITALL;
        private ZenraVo.CTR.HuDatenfeldDyn feldEDITALL;
        private System.Windows.Forms.Label lblDELETE;
        private ZenraVo.CTR.HuDatenfeldDyn feldDELETE;
        private System.Windows.Forms.Label lblEDITKREDITOR;
        private ZenraVo.CTR.HuDatenfeldDyn feldEDITKREDITOR;
        private System.Windows.Forms.Label lblSENDTOSAP;
        private ZenraVo.CTR.HuDatenfeldDyn feldSENDTOSAP;
        private System.Windows.Forms.Label label1;
        private ZenraVo.CTR.HuDatenfeldDyn feldEDITPOSITIONEN;
        private System.Windows.Forms.Label label2;
        private ZenraVo.CTR.HuDatenfeldDyn feldSETSTATUS;
        private ZenraVo.CTR.HuDatenfeldDyn feldEinkaeufergruppe;
    }
}
