namespace DalveDor.Verwaltung
{
    partial class Kontierungstypen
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Kontierungstypen));
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.btnAktion = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.feldKontierungstyp = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldBeschreibung = new ZenraVo.CTR.HuDatenfeldDyn();
            this.pnlFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.btnAktion);
            this.pnlFooter.Controls.Add(this.btnAbbrechen);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 78);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(785, 46);
            this.pnlFooter.TabIndex = 11;
            // 
            // btnAktion
            // 
            this.btnAktion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
            this.btnAbbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAbbrechen.Location = new System.Drawing.Point(623, 11);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(150, 23);
            this.btnAbbrechen.TabIndex = 1;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // feldKontierungstyp
            // 
            this.feldKontierungstyp.Anzahl_Zeilen = 1;
            this.feldKontierungstyp.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldKontierungstyp.AuswahlBoxSQL = null;
            this.feldKontierungstyp.AuswahlBoxSQLSpalteID = null;
            this.feldKontierungstyp.AuswahlBoxSQLSpaltenVisible = null;
            this.feldKontierungstyp.AuswahlBoxSQLSpalteVALUE = null;
            this.feldKontierungstyp.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feldKontierungstyp.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldKontierungstyp.Berechtigt = true;
            this.feldKontierungstyp.Bezeichnung = "Kontierung";
            this.feldKontierungstyp.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldKontierungstyp.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldKontierungstyp.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldKontierungstyp.DatenTyp = "VARCHAR";
            this.feldKontierungstyp.Default = "";
            this.feldKontierungstyp.Editierbar = true;
            this.feldKontierungstyp.FeldDefinitionID = 0;
            this.feldKontierungstyp.Location = new System.Drawing.Point(12, 12);
            this.feldKontierungstyp.Maskiert = false;
            this.feldKontierungstyp.MaximaleBreite = false;
            this.feldKontierungstyp.MaxLength = 10;
            this.feldKontierungstyp.Name = "feldKontierungstyp";
            this.feldKontierungstyp.Pflichtfeld = true;
            this.feldKontierungstyp.Regel = null;
            this.feldKontierungstyp.RegelToolTip = null;
            this.feldKontierungstyp.Sichtbar = true;
            this.feldKontierungstyp.Size = new System.Drawing.Size(392, 24);
            this.feldKontierungstyp.Spaltenname = "";
            this.feldKontierungstyp.TabIndex = 13;
            this.feldKontierungstyp.Wert = null;
            this.feldKontierungstyp.WertID = null;
            this.feldKontierungstyp.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeldDyn_HasChanged);
            // 
            // feldBeschreibung
            // 
            this.feldBeschreibung.Anzahl_Zeilen = 1;
            this.feldBeschreibung.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldBeschreibung.AuswahlBoxSQL = null;
            this.feldBeschreibung.AuswahlBoxSQLSpalteID = null;
            this.feldBeschreibung.AuswahlBoxSQLSpaltenVisible = null;
            this.feldBeschreibung.AuswahlBoxSQLSpalteVALUE = null;
            this.feldBeschreibung.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feldBeschreibung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldBeschreibung.Berechtigt = true;
            this.feldBeschreibung.Bezeichnung = "Beschreibung";
            this.feldBeschreibung.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldBeschreibung.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldBeschreibung.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldBeschreibung.DatenTyp = "VARCHAR";
            this.feldBeschreibung.Default = null;
            this.feldBeschreibung.Editierbar = true;
            this.feldBeschreibung.FeldDefinitionID = 0;
            this.feldBeschreibung.Location = new System.Drawing.Point(12, 42);
            this.feldBeschreibung.Maskiert = false;
            this.feldBeschreibung.MaximaleBreite = true;
            this.feldBeschreibung.MaxLength = 450;
            this.feldBeschreibung.Name = "feldBeschreibung";
            this.feldBeschreibung.Pflichtfeld = true;
            this.feldBeschreibung.Regel = null;
            this.feldBeschreibung.RegelToolTip = null;
            this.feldBeschreibung.Sichtbar = true;
            this.feldBeschreibung.Size = new System.Drawing.Size(765, 24);
            this.feldBeschreibung.Spaltenname = "";
            this.feldBeschreibung.TabIndex = 14;
            this.feldBeschreibung.Wert = null;
            this.feldBeschreibung.WertID = null;
            this.feldBeschreibung.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeldDyn_HasChanged);
            // 
            // Kontierungstypen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(785, 124);
            this.Controls.Add(this.feldBeschreibung);
            this.Controls.Add(this.feldKontierungstyp);
            this.Controls.Add(this.pnlFooter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Kontierungstypen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Kontierungstyp";
            this.pnlFooter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.Button btnAktion;
        private System.Windows.Forms.Button btnAbbrechen;
        private ZenraVo.CTR.HuDatenfeldDyn feldKontierungstyp;
        private ZenraVo.CTR.HuDatenfeldDyn feldBeschreibung;
    }
}
