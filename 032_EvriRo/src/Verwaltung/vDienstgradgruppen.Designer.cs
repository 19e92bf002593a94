namespace EvriRo.Verwaltung {
    partial class vDienstgradgruppen {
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.lvDienstgradGruppen = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.toolStripDokumentengruppe = new System.Windows.Forms.ToolStrip();
            this.tsbtnDienstgradGruppeAnlegen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnDienstgradGruppeBearbeiten = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnDienstgradGruppeLoeschen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tslblBenutzerSuchen = new System.Windows.Forms.ToolStripLabel();
            this.tstxtSuchen = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripDokumentengruppe.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvDienstgradGruppen
            // 
            this.lvDienstgradGruppen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvDienstgradGruppen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvDienstgradGruppen.Location = new System.Drawing.Point(0, 25);
            this.lvDienstgradGruppen.Name = "lvDienstgradGruppen";
            this.lvDienstgradGruppen.Size = new System.Drawing.Size(831, 526);
            this.lvDienstgradGruppen.TabIndex = 14;
            this.lvDienstgradGruppen.UseCompatibleStateImageBehavior = false;
            this.lvDienstgradGruppen.View = System.Windows.Forms.View.Details;
            this.lvDienstgradGruppen.SelectedIndexChanged += new System.EventHandler(this.lvDienstgradGruppen_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Dokumentgruppe";
            this.columnHeader1.Width = 827;
            // 
            // toolStripDokumentengruppe
            // 
            this.toolStripDokumentengruppe.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripDokumentengruppe.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnDienstgradGruppeAnlegen,
            this.toolStripSeparator1,
            this.tsbtnDienstgradGruppeBearbeiten,
            this.toolStripSeparator2,
            this.tsbtnDienstgradGruppeLoeschen,
            this.toolStripSeparator3,
            this.tslblBenutzerSuchen,
            this.tstxtSuchen});
            this.toolStripDokumentengruppe.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStripDokumentengruppe.Location = new System.Drawing.Point(0, 0);
            this.toolStripDokumentengruppe.Name = "toolStripDokumentengruppe";
            this.toolStripDokumentengruppe.Size = new System.Drawing.Size(831, 25);
            this.toolStripDokumentengruppe.TabIndex = 13;
            this.toolStripDokumentengruppe.Text = "toolStrip1";
            // 
            // tsbtnDienstgradGruppeAnlegen
            // 
            this.tsbtnDienstgradGruppeAnlegen.Image = global::EvriRo.Properties.Resources.add;
            this.tsbtnDienstgradGruppeAnlegen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnDienstgradGruppeAnlegen.Name = "tsbtnDienstgradGruppeAnlegen";
            this.tsbtnDienstgradGruppeAnlegen.Size = new System.Drawing.Size(167, 22);
            this.tsbtnDienstgradGruppeAnlegen.Text = "Dienstgradgruppe anlegen";
            this.tsbtnDienstgradGruppeAnlegen.Click += new System.EventHandler(this.tsbtnDienstgradGruppeAnlegen_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnDienstgradGruppeBearbeiten
            // 
            this.tsbtnDienstgradGruppeBearbeiten.Enabled = false;
            this.tsbtnDienstgradGruppeBearbeiten.Image = global::EvriRo.Properties.Resources.edit;
            this.tsbtnDienstgradGruppeBearbeiten.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnDienstgradGruppeBearbeiten.Name = "tsbtnDienstgradGruppeBearbeiten";
            this.tsbtnDienstgradGruppeBearbeiten.Size = new System.Drawing.Size(181, 22);
            this.tsbtnDienstgradGruppeBearbeiten.Text = "Dienstgradgruppe bearbeiten";
            this.tsbtnDienstgradGruppeBearbeiten.Click += new System.EventHandler(this.tsbtnDienstgradGruppeBearbeiten_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnDienstgradGruppeLoeschen
            // 
            this.tsbtnDienstgradGruppeLoeschen.Enabled = false;
            this.tsbtnDienstgradGruppeLoeschen.Image = global::EvriRo.Properties.Resources.delete;
            this.tsbtnDienstgradGruppeLoeschen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnDienstgradGruppeLoeschen.Name = "tsbtnDienstgradGruppeLoeschen";
            this.tsbtnDienstgradGruppeLoeschen.Size = new System.Drawing.Size(166, 22);
            this.tsbtnDienstgradGruppeLoeschen.Text = "Dienstgradgruppe löschen";
            this.tsbtnDienstgradGruppeLoeschen.Click += new System.EventHandler(this.tsbtnDienstgradGruppeLoeschen_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tslblBenutzerSuchen
            // 
            this.tslblBenutzerSuchen.Name = "tslblBenutzerSuchen";
            this.tslblBenutzerSuchen.Size = new System.Drawing.Size(49, 22);
            this.tslblBenutzerSuchen.Text = "Suchen:";
            // 
            // tstxtSuchen
            // 
            this.tstxtSuchen.AutoSize = false;
            this.tstxtSuchen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tstxtSuchen.Name = "tstxtSuchen";
            this.tstxtSuchen.Size = new System.Drawing.Size(200, 25);
            this.tstxtSuchen.TextChanged += new System.EventHandler(this.tstxtSuchen_TextChanged);
            // 
            // vDienstgradgruppen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvDienstgradGruppen);
            this.Controls.Add(this.toolStripDokumentengruppe);
            this.Name = "vDienstgradgruppen";
            this.Size = new System.Drawing.Size(831, 551);
            this.Load += new System.EventHandler(this.vDienstgradgruppen_Load);
            this.toolStripDokumentengruppe.ResumeLayout(false);
            this.toolStripDokumentengruppe.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView lvDienstgradGruppen;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ToolStrip toolStripDokumentengruppe;
        private System.Windows.Forms.ToolStripButton tsbtnDienstgradGruppeAnlegen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnDienstgradGruppeBearbeiten;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbtnDienstgradGruppeLoeschen;
        private System.Windows.Forms.ToolStripLabel tslblBenutzerSuchen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripTextBox tstxtSuchen;
    }
}
