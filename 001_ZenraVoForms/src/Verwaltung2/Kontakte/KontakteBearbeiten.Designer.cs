namespace ZenraVo.Forms.Verwaltung2.Kontakte
{
    partial class KontakteBearbeiten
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.tsPSPElemente = new System.Windows.Forms.ToolStrip();
            this.tsbtnKontaktAnlegen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnKontaktBearbeiten = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnKontaktDeaktivieren = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tslblSuchen = new System.Windows.Forms.ToolStripLabel();
            this.tstxtSuchen = new System.Windows.Forms.ToolStripTextBox();
            this.lvKontakteBearbeiten = new ZenraVo.CTR.ElnoNoListView();
            this.colAnrede = new System.Windows.Forms.ColumnHeader();
            this.colNachname = new System.Windows.Forms.ColumnHeader();
            this.colVorname = new System.Windows.Forms.ColumnHeader();
            this.colFirma = new System.Windows.Forms.ColumnHeader();
            this.colModul = new System.Windows.Forms.ColumnHeader();
            this.tsPSPElemente.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsPSPElemente
            // 
            this.tsPSPElemente.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsPSPElemente.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnKontaktAnlegen,
            this.toolStripSeparator1,
            this.tsbtnKontaktBearbeiten,
            this.toolStripSeparator2,
            this.tsbtnKontaktDeaktivieren,
            this.toolStripSeparator3,
            this.tslblSuchen,
            this.tstxtSuchen});
            this.tsPSPElemente.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.tsPSPElemente.Location = new System.Drawing.Point(0, 0);
            this.tsPSPElemente.Name = "tsPSPElemente";
            this.tsPSPElemente.Size = new System.Drawing.Size(819, 25);
            this.tsPSPElemente.TabIndex = 14;
            this.tsPSPElemente.Text = "toolStrip1";
            // 
            // tsbtnKontaktAnlegen
            // 
            this.tsbtnKontaktAnlegen.Image = global::ZenraVo.Properties.Resources.user_add;
            this.tsbtnKontaktAnlegen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnKontaktAnlegen.Name = "tsbtnKontaktAnlegen";
            this.tsbtnKontaktAnlegen.Size = new System.Drawing.Size(113, 22);
            this.tsbtnKontaktAnlegen.Text = "Kontakt anlegen";
            this.tsbtnKontaktAnlegen.Click += new System.EventHandler(this.tsbtnKontaktAnlegen_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnKontaktBearbeiten
            // 
            this.tsbtnKontaktBearbeiten.Enabled = false;
            this.tsbtnKontaktBearbeiten.Image = global::ZenraVo.Properties.Resources.user_edit;
            this.tsbtnKontaktBearbeiten.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnKontaktBearbeiten.Name = "tsbtnKontaktBearbeiten";
            this.tsbtnKontaktBearbeiten.Size = new System.Drawing.Size(127, 22);
            this.tsbtnKontaktBearbeiten.Text = "Kontakt bearbeiten";
            this.tsbtnKontaktBearbeiten.Click += new System.EventHandler(this.tsbtnKontaktBearbeiten_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnKontaktDeaktivieren
            // 
            this.tsbtnKontaktDeaktivieren.Enabled = false;
            this.tsbtnKontaktDeaktivieren.Image = global::ZenraVo.Properties.Resources.user_delete;
            this.tsbtnKontaktDeaktivieren.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnKontaktDeaktivieren.Name = "tsbtnKontaktDeaktivieren";
            this.tsbtnKontaktDeaktivieren.Size = new System.Drawing.Size(135, 22);
            this.tsbtnKontaktDeaktivieren.Text = "Kontakt deaktivieren";
            this.tsbtnKontaktDeaktivieren.Click += new System.EventHandler(this.tsbtnKontaktDeaktivieren_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tslblSuchen
            // 
            this.tslblSuchen.Name = "tslblSuchen";
            this.tslblSuchen.Size = new System.Drawing.Size(49, 22);
            this.tslblSuchen.Text = "Suchen:";
            // 
            // tstxtSuchen
            // 
            this.tstxtSuchen.AutoSize = false;
            this.tstxtSuchen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tstxtSuchen.Name = "tstxtSuchen";
            this.tstxtSuchen.Size = new System.Drawing.Size(200, 25);
            this.tstxtSuchen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tstxtSuchen_KeyPress);
            // 
            // lvKontakteBearbeiten
            // 
            this.lvKontakteBearbeiten.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colAnrede,
            this.colNachname,
            this.colVorname,
            this.colFirma,
            this.colModul});
            this.lvKontakteBearbeiten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvKontakteBearbeiten.FullRowSelect = true;
            this.lvKontakteBearbeiten.Location = new System.Drawing.Point(0, 25);
            this.lvKontakteBearbeiten.MultiSelect = false;
            this.lvKontakteBearbeiten.Name = "lvKontakteBearbeiten";
            this.lvKontakteBearbeiten.OwnerDraw = true;
            this.lvKontakteBearbeiten.Size = new System.Drawing.Size(819, 466);
            this.lvKontakteBearbeiten.TabIndex = 16;
            this.lvKontakteBearbeiten.UseCompatibleStateImageBehavior = false;
            this.lvKontakteBearbeiten.View = System.Windows.Forms.View.Details;
            this.lvKontakteBearbeiten.SelectedIndexChanged += new System.EventHandler(this.lvKontakteBearbeiten_SelectedIndexChanged);
            this.lvKontakteBearbeiten.DoubleClick += new System.EventHandler(this.tsbtnKontaktBearbeiten_Click);
            // 
            // colAnrede
            // 
            this.colAnrede.Text = "Anrede";
            this.colAnrede.Width = 100;
            // 
            // colNachname
            // 
            this.colNachname.Text = "Nachname";
            this.colNachname.Width = 120;
            // 
            // colVorname
            // 
            this.colVorname.Text = "Vorname";
            this.colVorname.Width = 120;
            // 
            // colFirma
            // 
            this.colFirma.Text = "Firma";
            this.colFirma.Width = 150;
            // 
            // colModul
            // 
            this.colModul.Text = "Modul";
            this.colModul.Width = 150;
            // 
            // KontakteBearbeiten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvKontakteBearbeiten);
            this.Controls.Add(this.tsPSPElemente);
            this.Name = "KontakteBearbeiten";
            this.Size = new System.Drawing.Size(819, 491);
            this.Leave += new System.EventHandler(this.KontakteBearbeiten_Leave);
            this.tsPSPElemente.ResumeLayout(false);
            this.tsPSPElemente.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip tsPSPElemente;
        private System.Windows.Forms.ToolStripButton tsbtnKontaktAnlegen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnKontaktBearbeiten;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbtnKontaktDeaktivieren;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel tslblSuchen;
        private System.Windows.Forms.ToolStripTextBox tstxtSuchen;
        private CTR.ElnoNoListView lvKontakteBearbeiten;
        private System.Windows.Forms.ColumnHeader colAnrede;
        private System.Windows.Forms.ColumnHeader colNachname;
        private System.Windows.Forms.ColumnHeader colVorname;
        private System.Windows.Forms.ColumnHeader colFirma;
        private System.Windows.Forms.ColumnHeader colModul;
    }
}
