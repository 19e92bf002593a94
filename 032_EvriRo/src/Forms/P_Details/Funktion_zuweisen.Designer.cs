namespace EvriRo.Forms.P_Details
{
    partial class Funktion_zuweisen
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
            this.feld_Funktion = new ZenraVo.CTR.HuDatenfeldDyn();
            this.Feld_Bis = new ZenraVo.CTR.HuDatenfeldDyn();
            this.Feld_Von = new ZenraVo.CTR.HuDatenfeldDyn();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.btnAktion = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.pnlFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // feld_Funktion
            // 
            this.feld_Funktion.Anzahl_Zeilen = 1;
            this.feld_Funktion.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feld_Funktion.AuswahlBoxSQL = "SELECT ID, Funktion FROM pTBL_Funktion  WHERE ParentID IS NOT NULL AND Aktiv = 1";
            this.feld_Funktion.AuswahlBoxSQLSpalteID = "ID";
            this.feld_Funktion.AuswahlBoxSQLSpaltenVisible = new string[] {
        "Funktion"};
            this.feld_Funktion.AuswahlBoxSQLSpalteVALUE = "Funktion";
            this.feld_Funktion.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Contextmenu;
            this.feld_Funktion.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feld_Funktion.Berechtigt = true;
            this.feld_Funktion.Bezeichnung = "Funktion";
            this.feld_Funktion.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feld_Funktion.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feld_Funktion.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feld_Funktion.DatenTyp = "VARCHAR";
            this.feld_Funktion.Default = null;
            this.feld_Funktion.Editierbar = false;
            this.feld_Funktion.FeldDefinitionID = 0;
            this.feld_Funktion.Location = new System.Drawing.Point(11, 11);
            this.feld_Funktion.Margin = new System.Windows.Forms.Padding(2);
            this.feld_Funktion.Maskiert = false;
            this.feld_Funktion.MaximaleBreite = false;
            this.feld_Funktion.MaxLength = 450;
            this.feld_Funktion.Name = "feld_Funktion";
            this.feld_Funktion.Pflichtfeld = true;
            this.feld_Funktion.Regel = null;
            this.feld_Funktion.RegelToolTip = null;
            this.feld_Funktion.Sichtbar = true;
            this.feld_Funktion.Size = new System.Drawing.Size(392, 24);
            this.feld_Funktion.Spaltenname = "";
            this.feld_Funktion.TabIndex = 19;
            this.feld_Funktion.Wert = null;
            this.feld_Funktion.WertID = null;
            this.feld_Funktion.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_Funktion_HasChanged);
            // 
            // Feld_Bis
            // 
            this.Feld_Bis.Anzahl_Zeilen = 1;
            this.Feld_Bis.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.Feld_Bis.AuswahlBoxSQL = null;
            this.Feld_Bis.AuswahlBoxSQLSpalteID = null;
            this.Feld_Bis.AuswahlBoxSQLSpaltenVisible = null;
            this.Feld_Bis.AuswahlBoxSQLSpalteVALUE = null;
            this.Feld_Bis.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Textbox;
            this.Feld_Bis.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Feld_Bis.Berechtigt = true;
            this.Feld_Bis.Bezeichnung = "Bis";
            this.Feld_Bis.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.Feld_Bis.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.Feld_Bis.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.Feld_Bis.DatenTyp = "Datetime";
            this.Feld_Bis.Default = null;
            this.Feld_Bis.Editierbar = true;
            this.Feld_Bis.FeldDefinitionID = 0;
            this.Feld_Bis.Location = new System.Drawing.Point(11, 72);
            this.Feld_Bis.Maskiert = false;
            this.Feld_Bis.MaximaleBreite = false;
            this.Feld_Bis.MaxLength = 450;
            this.Feld_Bis.Name = "Feld_Bis";
            this.Feld_Bis.Pflichtfeld = false;
            this.Feld_Bis.Regel = null;
            this.Feld_Bis.RegelToolTip = null;
            this.Feld_Bis.Sichtbar = true;
            this.Feld_Bis.Size = new System.Drawing.Size(392, 24);
            this.Feld_Bis.Spaltenname = "";
            this.Feld_Bis.TabIndex = 21;
            this.Feld_Bis.Wert = null;
            this.Feld_Bis.WertID = null;
            this.Feld_Bis.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.Feld_Bis_HasChanged);
            // 
            // Feld_Von
            // 
            this.Feld_Von.Anzahl_Zeilen = 1;
            this.Feld_Von.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.Feld_Von.AuswahlBoxSQL = null;
            this.Feld_Von.AuswahlBoxSQLSpalteID = null;
            this.Feld_Von.AuswahlBoxSQLSpaltenVisible = null;
            this.Feld_Von.AuswahlBoxSQLSpalteVALUE = null;
            this.Feld_Von.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Textbox;
            this.Feld_Von.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Feld_Von.Berechtigt = true;
            this.Feld_Von.Bezeichnung = "Von";
            this.Feld_Von.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.Feld_Von.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.Feld_Von.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.Feld_Von.DatenTyp = "Datetime";
            this.Feld_Von.Default = null;
            this.Feld_Von.Editierbar = true;
            this.Feld_Von.FeldDefinitionID = 0;
            this.Feld_Von.Location = new System.Drawing.Point(11, 40);
            this.Feld_Von.Maskiert = false;
            this.Feld_Von.MaximaleBreite = false;
            this.Feld_Von.MaxLength = 450;
            this.Feld_Von.Name = "Feld_Von";
            this.Feld_Von.Pflichtfeld = true;
            this.Feld_Von.Regel = null;
            this.Feld_Von.RegelToolTip = null;
            this.Feld_Von.Sichtbar = true;
            this.Feld_Von.Size = new System.Drawing.Size(392, 24);
            this.Feld_Von.Spaltenname = "";
            this.Feld_Von.TabIndex = 20;
            this.Feld_Von.Wert = null;
            this.Feld_Von.WertID = null;
            this.Feld_Von.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.Feld_Von_HasChanged);
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.btnAktion);
            this.pnlFooter.Controls.Add(this.btnAbbrechen);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 112);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(415, 49);
            this.pnlFooter.TabIndex = 22;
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
            this.btnAbbrechen.Location = new System.Drawing.Point(253, 14);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(150, 23);
            this.btnAbbrechen.TabIndex = 1;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // Funktion_zuweisen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(415, 161);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.Feld_Bis);
            this.Controls.Add(this.Feld_Von);
            this.Controls.Add(this.feld_Funktion);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Funktion_zuweisen";
            this.Text = "Funktion";
            this.pnlFooter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private ZenraVo.CTR.HuDatenfeldDyn feld_Funktion;
        private ZenraVo.CTR.HuDatenfeldDyn Feld_Bis;
        private ZenraVo.CTR.HuDatenfeldDyn Feld_Von;
        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.Button btnAktion;
        private System.Windows.Forms.Button btnAbbrechen;

    }
}
