namespace EvriRo.Verwaltung {
    partial class frmStatus {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.btnAktion = new System.Windows.Forms.Button();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.huDatenfeldDynStatus = new ZenraVo.CTR.HuDatenfeldDyn();
            this.huDatenfeldDynCodeFlag = new ZenraVo.CTR.HuDatenfeldDyn();
            this.pnlFooter.SuspendLayout();
            this.SuspendLayout();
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
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.btnAktion);
            this.pnlFooter.Controls.Add(this.btnAbbrechen);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 66);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(391, 49);
            this.pnlFooter.TabIndex = 14;
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAbbrechen.Location = new System.Drawing.Point(270, 14);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(109, 23);
            this.btnAbbrechen.TabIndex = 1;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // huDatenfeldDynStatus
            // 
            this.huDatenfeldDynStatus.Anzahl_Zeilen = 1;
            this.huDatenfeldDynStatus.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.huDatenfeldDynStatus.AuswahlBoxSQL = null;
            this.huDatenfeldDynStatus.AuswahlBoxSQLSpalteID = null;
            this.huDatenfeldDynStatus.AuswahlBoxSQLSpaltenVisible = null;
            this.huDatenfeldDynStatus.AuswahlBoxSQLSpalteVALUE = null;
            this.huDatenfeldDynStatus.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.huDatenfeldDynStatus.BackColor = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldDynStatus.Berechtigt = true;
            this.huDatenfeldDynStatus.Bezeichnung = "Status";
            this.huDatenfeldDynStatus.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldDynStatus.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.huDatenfeldDynStatus.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.huDatenfeldDynStatus.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.huDatenfeldDynStatus.DatenTyp = "VARCHAR";
            this.huDatenfeldDynStatus.Default = null;
            this.huDatenfeldDynStatus.Editierbar = true;
            this.huDatenfeldDynStatus.FeldDefinitionID = 0;
            this.huDatenfeldDynStatus.Location = new System.Drawing.Point(12, 10);
            this.huDatenfeldDynStatus.Maskiert = false;
            this.huDatenfeldDynStatus.MaximaleBreite = false;
            this.huDatenfeldDynStatus.MaxLength = 450;
            this.huDatenfeldDynStatus.Name = "huDatenfeldDynStatus";
            this.huDatenfeldDynStatus.Pflichtfeld = true;
            this.huDatenfeldDynStatus.Regel = null;
            this.huDatenfeldDynStatus.RegelToolTip = null;
            this.huDatenfeldDynStatus.Sichtbar = true;
            this.huDatenfeldDynStatus.Size = new System.Drawing.Size(392, 24);
            this.huDatenfeldDynStatus.Spaltenname = "";
            this.huDatenfeldDynStatus.TabIndex = 13;
            this.huDatenfeldDynStatus.Wert = null;
            this.huDatenfeldDynStatus.WertID = null;
            this.huDatenfeldDynStatus.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeldDyn_HasChanged);
            // 
            // huDatenfeldDynCodeFlag
            // 
            this.huDatenfeldDynCodeFlag.Anzahl_Zeilen = 1;
            this.huDatenfeldDynCodeFlag.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.huDatenfeldDynCodeFlag.AuswahlBoxSQL = null;
            this.huDatenfeldDynCodeFlag.AuswahlBoxSQLSpalteID = null;
            this.huDatenfeldDynCodeFlag.AuswahlBoxSQLSpaltenVisible = null;
            this.huDatenfeldDynCodeFlag.AuswahlBoxSQLSpalteVALUE = null;
            this.huDatenfeldDynCodeFlag.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.huDatenfeldDynCodeFlag.BackColor = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldDynCodeFlag.Berechtigt = true;
            this.huDatenfeldDynCodeFlag.Bezeichnung = "CodeFlag";
            this.huDatenfeldDynCodeFlag.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldDynCodeFlag.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.huDatenfeldDynCodeFlag.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.huDatenfeldDynCodeFlag.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.huDatenfeldDynCodeFlag.DatenTyp = "VARCHAR";
            this.huDatenfeldDynCodeFlag.Default = null;
            this.huDatenfeldDynCodeFlag.Editierbar = true;
            this.huDatenfeldDynCodeFlag.FeldDefinitionID = 0;
            this.huDatenfeldDynCodeFlag.Location = new System.Drawing.Point(12, 40);
            this.huDatenfeldDynCodeFlag.Maskiert = false;
            this.huDatenfeldDynCodeFlag.MaximaleBreite = false;
            this.huDatenfeldDynCodeFlag.MaxLength = 450;
            this.huDatenfeldDynCodeFlag.Name = "huDatenfeldDynCodeFlag";
            this.huDatenfeldDynCodeFlag.Pflichtfeld = false;
            this.huDatenfeldDynCodeFlag.Regel = null;
            this.huDatenfeldDynCodeFlag.RegelToolTip = null;
            this.huDatenfeldDynCodeFlag.Sichtbar = true;
            this.huDatenfeldDynCodeFlag.Size = new System.Drawing.Size(392, 24);
            this.huDatenfeldDynCodeFlag.Spaltenname = "";
            this.huDatenfeldDynCodeFlag.TabIndex = 15;
            this.huDatenfeldDynCodeFlag.Wert = null;
            this.huDatenfeldDynCodeFlag.WertID = null;
            this.huDatenfeldDynCodeFlag.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeldDyn_HasChanged);
            // 
            // frmStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(391, 115);
            this.Controls.Add(this.huDatenfeldDynCodeFlag);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.huDatenfeldDynStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmStatus";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Status";
            this.pnlFooter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnAktion;
        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.Button btnAbbrechen;
        private ZenraVo.CTR.HuDatenfeldDyn huDatenfeldDynStatus;
        private ZenraVo.CTR.HuDatenfeldDyn huDatenfeldDynCodeFlag;
    }
}
