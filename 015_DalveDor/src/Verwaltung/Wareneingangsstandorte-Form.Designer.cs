namespace DalveDor.Verwaltung
{
    partial class Wareneingangsstandorte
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Wareneingangsstandorte));
            this.lvStandorte = new System.Windows.Forms.ListView();
            this.chStandort = new System.Windows.Forms.ColumnHeader();
            this.btnAdd = new System.Windows.Forms.Button();
            this.feldStandort = new ZenraVo.CTR.HuDatenfeldDyn();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsbClose = new System.Windows.Forms.ToolStripButton();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.tsbSetDefault = new System.Windows.Forms.ToolStripButton();
            this.tsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvStandorte
            // 
            this.lvStandorte.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chStandort});
            this.lvStandorte.Location = new System.Drawing.Point(13, 78);
            this.lvStandorte.Name = "lvStandorte";
            this.lvStandorte.Size = new System.Drawing.Size(473, 208);
            this.lvStandorte.TabIndex = 27;
            this.lvStandorte.UseCompatibleStateImageBehavior = false;
            this.lvStandorte.View = System.Windows.Forms.View.Details;
            this.lvStandorte.SelectedIndexChanged += new System.EventHandler(this.lvStandorte_SelectedIndexChanged);
            // 
            // chStandort
            // 
            this.chStandort.Text = "Wareneingangsstandort";
            this.chStandort.Width = 439;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(408, 37);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 26;
            this.btnAdd.Text = "hinzufügen";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // feldStandort
            // 
            this.feldStandort.Anzahl_Zeilen = 1;
            this.feldStandort.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldStandort.AuswahlBoxSQL = null;
            this.feldStandort.AuswahlBoxSQLSpalteID = "ID";
            this.feldStandort.AuswahlBoxSQLSpaltenVisible = new string[] {
        "Name"};
            this.feldStandort.AuswahlBoxSQLSpalteVALUE = "Name";
            this.feldStandort.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.AuswahlBoxGrid;
            this.feldStandort.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldStandort.Berechtigt = true;
            this.feldStandort.Bezeichnung = "Standort";
            this.feldStandort.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldStandort.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldStandort.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldStandort.DatenTyp = "VARCHAR";
            this.feldStandort.Default = null;
            this.feldStandort.Editierbar = false;
            this.feldStandort.FeldDefinitionID = 0;
            this.feldStandort.Location = new System.Drawing.Point(13, 36);
            this.feldStandort.Maskiert = false;
            this.feldStandort.MaximaleBreite = false;
            this.feldStandort.MaxLength = 450;
            this.feldStandort.Name = "feldStandort";
            this.feldStandort.Pflichtfeld = true;
            this.feldStandort.Regel = null;
            this.feldStandort.RegelToolTip = null;
            this.feldStandort.Sichtbar = true;
            this.feldStandort.Size = new System.Drawing.Size(392, 24);
            this.feldStandort.Spaltenname = "";
            this.feldStandort.TabIndex = 25;
            this.feldStandort.Wert = null;
            this.feldStandort.WertID = null;
            this.feldStandort.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feldStandort_HasChanged);
            // 
            // tsMain
            // 
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbClose,
            this.tsbDelete,
            this.tsbSetDefault});
            this.tsMain.Location = new System.Drawing.Point(0, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(498, 25);
            this.tsMain.TabIndex = 24;
            // 
            // tsbClose
            // 
            this.tsbClose.Image = global::DalveDor.Properties.Resources.GlobalDelete;
            this.tsbClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClose.Name = "tsbClose";
            this.tsbClose.Size = new System.Drawing.Size(78, 22);
            this.tsbClose.Text = "Schließen";
            this.tsbClose.Click += new System.EventHandler(this.tsbClose_Click);
            // 
            // tsbDelete
            // 
            this.tsbDelete.Image = global::DalveDor.Properties.Resources.delete;
            this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Size = new System.Drawing.Size(71, 22);
            this.tsbDelete.Text = "Löschen";
            this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
            // 
            // tsbSetDefault
            // 
            this.tsbSetDefault.Image = global::DalveDor.Properties.Resources.add;
            this.tsbSetDefault.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSetDefault.Name = "tsbSetDefault";
            this.tsbSetDefault.Size = new System.Drawing.Size(125, 22);
            this.tsbSetDefault.Text = "Standard festlegen";
            this.tsbSetDefault.Click += new System.EventHandler(this.tsbSetDefault_Click);
            // 
            // Wareneingangsstandorte
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(498, 298);
            this.Controls.Add(this.lvStandorte);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.feldStandort);
            this.Controls.Add(this.tsMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Wareneingangsstandorte";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Wareneingangsstandorte verwalten";
            this.Load += new System.EventHandler(this.Wareneingangsstandorte_Load);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ListView lvStandorte;
        private System.Windows.Forms.ColumnHeader chStandort;
        private System.Windows.Forms.Button btnAdd;
        private ZenraVo.CTR.HuDatenfeldDyn feldStandort;
        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton tsbClose;
        private System.Windows.Forms.ToolStripButton tsbDelete;
        private System.Windows.Forms.ToolStripButton tsbSetDefault;

    }
}
