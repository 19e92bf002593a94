namespace EvriRo.Verwaltung
{
    partial class Dienstgradgruppe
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
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.btnAktion = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.huDatenfeldDynBezeichnung = new ZenraVo.CTR.HuDatenfeldDyn();
            this.pnlFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.btnAktion);
            this.pnlFooter.Controls.Add(this.btnAbbrechen);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 50);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(384, 49);
            this.pnlFooter.TabIndex = 12;
            // 
            // btnAktion
            // 
            this.btnAktion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAktion.Enabled = false;
            this.btnAktion.Location = new System.Drawing.Point(12, 14);
            this.btnAktion.Name = "btnAktion";
            this.btnAktion.Size = new System.Drawing.Size(109, 23);
            this.btnAktion.TabIndex = 0;
            this.btnAktion.Text = "Speichern";
            this.btnAktion.UseVisualStyleBackColor = true;
            this.btnAktion.Click += new System.EventHandler(this.btnAktion_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAbbrechen.Location = new System.Drawing.Point(263, 14);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(109, 23);
            this.btnAbbrechen.TabIndex = 1;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // huDatenfeldDynBezeichnung
            // 
            this.huDatenfeldDynBezeichnung.Anzahl_Zeilen = 1;
            this.huDatenfeldDynBezeichnung.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.huDatenfeldDynBezeichnung.AuswahlBoxSQL = null;
            this.huDatenfeldDynBezeichnung.AuswahlBoxSQLSpalteID = null;
            this.huDatenfeldDynBezeichnung.AuswahlBoxSQLSpaltenVisible = null;
            this.huDatenfeldDynBezeichnung.AuswahlBoxSQLSpalteVALUE = null;
            this.huDatenfeldDynBezeichnung.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Standard;
            this.huDatenfeldDynBezeichnung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldDynBezeichnung.Berechtigt = true;
            this.huDatenfeldDynBezeichnung.Bezeichnung = "Bezeichnung";
            this.huDatenfeldDynBezeichnung.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldDynBezeichnung.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.huDatenfeldDynBezeichnung.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.huDatenfeldDynBezeichnung.DatenTyp = "VARCHAR";
            this.huDatenfeldDynBezeichnung.Default = null;
            this.huDatenfeldDynBezeichnung.Editierbar = true;
            this.huDatenfeldDynBezeichnung.FeldDefinitionID = 0;
            this.huDatenfeldDynBezeichnung.Location = new System.Drawing.Point(12, 12);
            this.huDatenfeldDynBezeichnung.Maskiert = false;
            this.huDatenfeldDynBezeichnung.MaximaleBreite = false;
            this.huDatenfeldDynBezeichnung.MaxLength = 450;
            this.huDatenfeldDynBezeichnung.Name = "huDatenfeldDynBezeichnung";
            this.huDatenfeldDynBezeichnung.Pflichtfeld = true;
            this.huDatenfeldDynBezeichnung.Regel = null;
            this.huDatenfeldDynBezeichnung.RegelToolTip = null;
            this.huDatenfeldDynBezeichnung.Sichtbar = true;
            this.huDatenfeldDynBezeichnung.Size = new System.Drawing.Size(392, 24);
            this.huDatenfeldDynBezeichnung.Spaltenname = "";
            this.huDatenfeldDynBezeichnung.TabIndex = 1;
            this.huDatenfeldDynBezeichnung.Wert = null;
            this.huDatenfeldDynBezeichnung.WertID = null;
            this.huDatenfeldDynBezeichnung.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeldDyn_HasChanged);
            // 
            // Dienstgradgruppe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(384, 99);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.huDatenfeldDynBezeichnung);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dienstgradgruppe";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dienstgradgruppe";
            this.pnlFooter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnAktion;
        private System.Windows.Forms.Button btnAbbrechen;
        private System.Windows.Forms.Panel pnlFooter;
        private ZenraVo.CTR.HuDatenfeldDyn huDatenfeldDynBezeichnung;
        #endregion

    }
}
