/*
 * Builds the wizard page's controls: a field-properties box (name, code flag, type, editable,
 * required, cross-mask), a rule box, a selection-statement box, and a preview box holding a
 * generic and a contact field control, plus radio buttons, a field combo, line count and
 * full-width options. Texts, positions and list items come from the form's resources. Each input
 * is wired to a handler in the companion partial class, as are the page's SetActive, WizardNext
 * and WizardBack events.
 */
namespace ZenraVo.Forms.Verwaltung2.Wizards.Masken
{
    partial class MaskenFelderNeuBearbeiten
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
            // Disposes the designer container only for an explicit Dispose call; the base class
            // disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaskenFelderNeuBearbeiten));
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txtStatement = new System.Windows.Forms.TextBox();
            this.cbSelectBox = new System.Windows.Forms.CheckBox();
            this.cbStmtBezeichnungen = new System.Windows.Forms.ComboBox();
            this.pbSQLHilfe = new System.Windows.Forms.PictureBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbUebergreifend = new System.Windows.Forms.CheckBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbPflichtfeld = new System.Windows.Forms.CheckBox();
            this.cbEditierbar = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbDatenTyp = new System.Windows.Forms.ComboBox();
            this.cbVorhandeneFelder = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtRegelToolTip = new System.Windows.Forms.TextBox();
            this.txtRegeln = new System.Windows.Forms.TextBox();
            this.cbRegelBeschreibungen = new System.Windows.Forms.ComboBox();
            this.cbRegel = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.feldKontakt = new ZenraVo.CTR.HuDatenfeldKontakt();
            this.feldPreview = new ZenraVo.CTR.HuDatenfeldDyn();
            this.rbNeuesFeld = new System.Windows.Forms.RadioButton();
            this.rbExistierendesFeld = new System.Windows.Forms.RadioButton();
            this.num_AnzahlZeilen = new System.Windows.Forms.NumericUpDown();
            this.lbl_ZeilenAnzahl = new System.Windows.Forms.Label();
            this.cb_vollebreite = new System.Windows.Forms.CheckBox();
            this.txtCodeFlag = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSQLHilfe)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_AnzahlZeilen)).BeginInit();
            this.SuspendLayout();
            // 
            // Banner
            // 
            resources.ApplyResources(this.Banner, "Banner");
            this.Banner.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txtStatement);
            this.groupBox4.Controls.Add(this.cbSelectBox);
            this.groupBox4.Controls.Add(this.cbStmtBezeichnungen);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // txtStatement
            // 
            resources.ApplyResources(this.txtStatement, "txtStatement");
            this.txtStatement.Name = "txtStatement";
            // 
            // cbSelectBox
            // 
            resources.ApplyResources(this.cbSelectBox, "cbSelectBox");
            this.cbSelectBox.Name = "cbSelectBox";
            this.cbSelectBox.UseVisualStyleBackColor = true;
            this.cbSelectBox.CheckStateChanged += new System.EventHandler(this.cbSelectBox_CheckStateChanged);
            // 
            // cbStmtBezeichnungen
            // 
            this.cbStmtBezeichnungen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStmtBezeichnungen.FormattingEnabled = true;
            this.cbStmtBezeichnungen.Items.AddRange(new object[] {
            resources.GetString("cbStmtBezeichnungen.Items"),
            resources.GetString("cbStmtBezeichnungen.Items1"),
            resources.GetString("cbStmtBezeichnungen.Items2")});
            resources.ApplyResources(this.cbStmtBezeichnungen, "cbStmtBezeichnungen");
            this.cbStmtBezeichnungen.Name = "cbStmtBezeichnungen";
            // 
            // pbSQLHilfe
            // 
            this.pbSQLHilfe.BackColor = System.Drawing.Color.White;
            this.pbSQLHilfe.Image = global::ZenraVo.Properties.Resources.help;
            resources.ApplyResources(this.pbSQLHilfe, "pbSQLHilfe");
            this.pbSQLHilfe.Name = "pbSQLHilfe";
            this.pbSQLHilfe.TabStop = false;
            this.pbSQLHilfe.Click += new System.EventHandler(this.pbSQLHilfe_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.txtCodeFlag);
            this.groupBox3.Controls.Add(this.cbUebergreifend);
            this.groupBox3.Controls.Add(this.txtName);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.cbPflichtfeld);
            this.groupBox3.Controls.Add(this.cbEditierbar);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.cbDatenTyp);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // cbUebergreifend
            // 
            resources.ApplyResources(this.cbUebergreifend, "cbUebergreifend");
            this.cbUebergreifend.Name = "cbUebergreifend";
            this.cbUebergreifend.UseVisualStyleBackColor = true;
            this.cbUebergreifend.Click += new System.EventHandler(this.cbUebergreifend_Click);
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cbPflichtfeld
            // 
            resources.ApplyResources(this.cbPflichtfeld, "cbPflichtfeld");
            this.cbPflichtfeld.Name = "cbPflichtfeld";
            this.cbPflichtfeld.UseVisualStyleBackColor = true;
            this.cbPflichtfeld.CheckedChanged += new System.EventHandler(this.cbPflichtfeld_CheckedChanged);
            // 
            // cbEditierbar
            // 
            resources.ApplyResources(this.cbEditierbar, "cbEditierbar");
            this.cbEditierbar.Checked = true;
            this.cbEditierbar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbEditierbar.Name = "cbEditierbar";
            this.cbEditierbar.UseVisualStyleBackColor = true;
            this.cbEditierbar.CheckedChanged += new System.EventHandler(this.cbEditierbar_CheckedChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cbDatenTyp
            // 
            this.cbDatenTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDatenTyp.FormattingEnabled = true;
            this.cbDatenTyp.Items.AddRange(new object[] {
            resources.GetString("cbDatenTyp.Items"),
            resources.GetString("cbDatenTyp.Items1"),
            resources.GetString("cbDatenTyp.Items2"),
            resources.GetString("cbDatenTyp.Items3"),
            resources.GetString("cbDatenTyp.Items4")});
            resources.ApplyResources(this.cbDatenTyp, "cbDatenTyp");
            this.cbDatenTyp.Name = "cbDatenTyp";
            this.cbDatenTyp.SelectedIndexChanged += new System.EventHandler(this.cbDatenTyp_SelectedIndexChanged);
            // 
            // cbVorhandeneFelder
            // 
            this.cbVorhandeneFelder.FormattingEnabled = true;
            resources.ApplyResources(this.cbVorhandeneFelder, "cbVorhandeneFelder");
            this.cbVorhandeneFelder.Name = "cbVorhandeneFelder";
            this.cbVorhandeneFelder.SelectedIndexChanged += new System.EventHandler(this.cbVorandeneFelder_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtRegelToolTip);
            this.groupBox2.Controls.Add(this.txtRegeln);
            this.groupBox2.Controls.Add(this.cbRegelBeschreibungen);
            this.groupBox2.Controls.Add(this.cbRegel);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // txtRegelToolTip
            // 
            resources.ApplyResources(this.txtRegelToolTip, "txtRegelToolTip");
            this.txtRegelToolTip.Name = "txtRegelToolTip";
            // 
            // txtRegeln
            // 
            resources.ApplyResources(this.txtRegeln, "txtRegeln");
            this.txtRegeln.Name = "txtRegeln";
            // 
            // cbRegelBeschreibungen
            // 
            this.cbRegelBeschreibungen.FormattingEnabled = true;
            resources.ApplyResources(this.cbRegelBeschreibungen, "cbRegelBeschreibungen");
            this.cbRegelBeschreibungen.Name = "cbRegelBeschreibungen";
            // 
            // cbRegel
            // 
            resources.ApplyResources(this.cbRegel, "cbRegel");
            this.cbRegel.Name = "cbRegel";
            this.cbRegel.UseVisualStyleBackColor = true;
            this.cbRegel.CheckStateChanged += new System.EventHandler(this.cbRegel_CheckStateChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.feldKontakt);
            this.groupBox1.Controls.Add(this.feldPreview);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // feldKontakt
            // 
            this.feldKontakt.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldKontakt.Berechtigt = false;
            this.feldKontakt.Bezeichnung = null;
            this.feldKontakt.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldKontakt.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldKontakt.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.feldKontakt.Editierbar = false;
            this.feldKontakt.FeldDefinitionID = 0;
            this.feldKontakt.Kontakt = null;
            resources.ApplyResources(this.feldKontakt, "feldKontakt");
            this.feldKontakt.ModulName = null;
            this.feldKontakt.Name = "feldKontakt";
            this.feldKontakt.Pflichtfeld = false;
            this.feldKontakt.Sichtbar = true;
            this.feldKontakt.Stammdaten = null;
            this.feldKontakt.VisibleChanged += new System.EventHandler(this.feldKontakt_VisibleChanged);
            // 
            // feldPreview
            // 
            this.feldPreview.Anzahl_Zeilen = 1;
            this.feldPreview.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldPreview.AuswahlBoxSQL = null;
            this.feldPreview.AuswahlBoxSQLSpalteID = null;
            this.feldPreview.AuswahlBoxSQLSpaltenVisible = null;
            this.feldPreview.AuswahlBoxSQLSpalteVALUE = null;
            this.feldPreview.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.NONE;
            this.feldPreview.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldPreview.Berechtigt = true;
            resources.ApplyResources(this.feldPreview, "feldPreview");
            this.feldPreview.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldPreview.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldPreview.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldPreview.DatenTyp = "VARCHAR";
            this.feldPreview.Default = null;
            this.feldPreview.Editierbar = true;
            this.feldPreview.FeldDefinitionID = 0;
            this.feldPreview.Maskiert = false;
            this.feldPreview.MaximaleBreite = false;
            this.feldPreview.MaxLength = 100;
            this.feldPreview.Name = "feldPreview";
            this.feldPreview.Pflichtfeld = false;
            this.feldPreview.Regel = null;
            this.feldPreview.RegelToolTip = null;
            this.feldPreview.Sichtbar = true;
            this.feldPreview.Spaltenname = "";
            this.feldPreview.TabStop = false;
            this.feldPreview.Wert = null;
            this.feldPreview.WertID = null;
            // 
            // rbNeuesFeld
            // 
            resources.ApplyResources(this.rbNeuesFeld, "rbNeuesFeld");
            this.rbNeuesFeld.Checked = true;
            this.rbNeuesFeld.Name = "rbNeuesFeld";
            this.rbNeuesFeld.TabStop = true;
            this.rbNeuesFeld.UseVisualStyleBackColor = true;
            this.rbNeuesFeld.CheckedChanged += new System.EventHandler(this.rbNeuesFeld_CheckedChanged);
            this.rbNeuesFeld.Click += new System.EventHandler(this.rbNeuesFeld_Click);
            // 
            // rbExistierendesFeld
            // 
            resources.ApplyResources(this.rbExistierendesFeld, "rbExistierendesFeld");
            this.rbExistierendesFeld.Name = "rbExistierendesFeld";
            this.rbExistierendesFeld.TabStop = true;
            this.rbExistierendesFeld.UseVisualStyleBackColor = true;
            this.rbExistierendesFeld.CheckedChanged += new System.EventHandler(this.rbExistierendesFeld_CheckedChanged);
            this.rbExistierendesFeld.Click += new System.EventHandler(this.rbExistierendesFeld_Click);
            // 
            // num_AnzahlZeilen
            // 
            resources.ApplyResources(this.num_AnzahlZeilen, "num_AnzahlZeilen");
            this.num_AnzahlZeilen.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.num_AnzahlZeilen.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_AnzahlZeilen.Name = "num_AnzahlZeilen";
            this.num_AnzahlZeilen.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_AnzahlZeilen.ValueChanged += new System.EventHandler(this.num_AnzahlZeilen_ValueChanged);
            // 
            // lbl_ZeilenAnzahl
            // 
            resources.ApplyResources(this.lbl_ZeilenAnzahl, "lbl_ZeilenAnzahl");
            this.lbl_ZeilenAnzahl.Name = "lbl_ZeilenAnzahl";
            // 
            // cb_vollebreite
            // 
            resources.ApplyResources(this.cb_vollebreite, "cb_vollebreite");
            this.cb_vollebreite.Name = "cb_vollebreite";
            this.cb_vollebreite.UseVisualStyleBackColor = true;
            this.cb_vollebreite.CheckedChanged += new System.EventHandler(this.cb_vollebreite_CheckedChanged);
            // 
            // txtCodeFlag
            // 
            resources.ApplyResources(this.txtCodeFlag, "txtCodeFlag");
            this.txtCodeFlag.Name = "txtCodeFlag";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // MaskenFelderNeuBearbeiten
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.pbSQLHilfe);
            this.Controls.Add(this.cb_vollebreite);
            this.Controls.Add(this.lbl_ZeilenAnzahl);
            this.Controls.Add(this.num_AnzahlZeilen);
            this.Controls.Add(this.rbExistierendesFeld);
            this.Controls.Add(this.rbNeuesFeld);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.cbVorhandeneFelder);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "MaskenFelderNeuBearbeiten";
            this.WizardNext += new HuDIvWizard.WizardPageEventHandler(this.MaskenFelderNeuBearbeiten_WizardNext);
            this.WizardBack += new HuDIvWizard.WizardPageEventHandler(this.MaskenFelderNeuBearbeiten_WizardBack);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.MaskenFelderNeuBearbeiten_SetActive);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.cbVorhandeneFelder, 0);
            this.Controls.SetChildIndex(this.groupBox3, 0);
            this.Controls.SetChildIndex(this.groupBox4, 0);
            this.Controls.SetChildIndex(this.rbNeuesFeld, 0);
            this.Controls.SetChildIndex(this.rbExistierendesFeld, 0);
            this.Controls.SetChildIndex(this.num_AnzahlZeilen, 0);
            this.Controls.SetChildIndex(this.lbl_ZeilenAnzahl, 0);
            this.Controls.SetChildIndex(this.cb_vollebreite, 0);
            this.Controls.SetChildIndex(this.pbSQLHilfe, 0);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSQLHilfe)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.num_AnzahlZeilen)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox txtStatement;
        private System.Windows.Forms.CheckBox cbSelectBox;
        private System.Windows.Forms.ComboBox cbStmtBezeichnungen;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox cbPflichtfeld;
        private System.Windows.Forms.CheckBox cbEditierbar;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbDatenTyp;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtRegelToolTip;
        private System.Windows.Forms.TextBox txtRegeln;
        private System.Windows.Forms.ComboBox cbRegelBeschreibungen;
        private System.Windows.Forms.CheckBox cbRegel;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// The preview starts as a VARCHAR field with MaxLength 100 and no selection list.
        /// </summary>
        private CTR.HuDatenfeldDyn feldPreview;
        private System.Windows.Forms.ComboBox cbVorhandeneFelder;
        private System.Windows.Forms.RadioButton rbNeuesFeld;
        private System.Windows.Forms.RadioButton rbExistierendesFeld;
        private System.Windows.Forms.CheckBox cbUebergreifend;
        private CTR.HuDatenfeldKontakt feldKontakt;
        /// <summary>
        /// Limited to 1 through 6 with start value 1; its ValueChanged handler copies the value
        /// into anzahlZeilen.
        /// </summary>
        private System.Windows.Forms.NumericUpDown num_AnzahlZeilen;
        private System.Windows.Forms.Label lbl_ZeilenAnzahl;
        private System.Windows.Forms.CheckBox cb_vollebreite;
        private System.Windows.Forms.PictureBox pbSQLHilfe;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtCodeFlag;
    }
}
