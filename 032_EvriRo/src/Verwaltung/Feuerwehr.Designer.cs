namespace EvriRo.Verwaltung
{
    partial class Feuerwehr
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.huDatenfeldDynBezeichnung = new ZenraVo.CTR.HuDatenfeldDyn();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.btnAktion = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.pnlFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // huDatenfeldDynBezeichnung
            // 
            this.huDatenfeldDynBezeichnung.Anzahl_Zeilen = 1;
            this.huDatenfeldDynBezeichnung.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.huDatenfeldDynBezeichnung.AuswahlBoxSQL = null;
            this.huDatenfeldDynBezeichnung.AuswahlBoxSQLSpalteID = null;
            this.huDatenfeldDynBezeichnung.AuswahlBoxSQLSpaltenVisible = null;
            this.huDatenfeldDynBezeichnung.AuswahlBoxSQLSpalteVALUE = null;
            this.huDatenfeldDynBezeichnung.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.None;
            this.huDatenfeldDynBezeichnung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldDynBezeichnung.Berechtigt = true;
            this.huDatenfeldDynBezeichnung.Bezeichnung = "Bezeichnung";
            this.huDatenfeldDynBezeichnung.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.huDatenfeldDynBezeichnung.ColorPflichtfeld1 = System.Drawing.Color.White;
            this.huDatenfeldDynBezeichnung.ColorPflichtfeld2 = System.Drawing.Color.White;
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
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.btnAktion);
            this.pnlFooter.Controls.Add(this.btnAbbrechen);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 45);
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
            this.btnAktion.Size = new System.Drawing.Size(150, 23);
            this.btnAktion.TabIndex = 0;
            this.btnAktion.Text = "Speichern";
            this.btnAktion.UseVisualStyleBackColor = true;
            this.btnAktion.Click += new System.EventHandler(this.btnAktion_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAbbrechen.Location = new System.Drawing.Point(222, 14);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(150, 23);
            this.btnAbbrechen.TabIndex = 1;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // Feuerwehr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 94);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.huDatenfeldDynBezeichnung);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Feuerwehr";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Feuerwehr";
            this.pnlFooter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlFooter;
        private ZenraVo.CTR.HuDatenfeldDyn huDatenfeldDynBezeichnung;
        private System.Windows.Forms.Button btnAktion;
        private System.Windows.Forms.Button btnAbbrechen;
    }
}
