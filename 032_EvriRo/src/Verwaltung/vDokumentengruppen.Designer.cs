namespace EvriRo.Verwaltung {
    partial class vDokumentengruppen {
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
            this.lvDokumentengruppen = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.toolStripDokumentengruppe = new System.Windows.Forms.ToolStrip();
            this.tsbtnDokumentengruppeAnlegen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnDokumentengruppeBearbeiten = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnDokumentengruppeLoeschen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tslblBenutzerSuchen = new System.Windows.Forms.ToolStripLabel();
            this.tstxtSuchen = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripDokumentengruppe.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvDokumentengruppen
            // 
            this.lvDokumentengruppen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvDokumentengruppen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvDokumentengruppen.Location = new System.Drawing.Point(0, 25);
            this.lvDokumentengruppen.Name = "lvDokumentengruppen";
            this.lvDokumentengruppen.Size = new System.Drawing.Size(831, 526);
            this.lvDokumentengruppen.TabIndex = 14;
            this.lvDokumentengruppen.UseCompatibleStateImageBehavior = false;
            this.lvDokumentengruppen.View = System.Windows.Forms.View.Details;
            this.lvDokumentengruppen.SelectedIndexChanged += new System.EventHandler(this.lvDokumentengruppen_SelectedIndexChanged);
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
            this.tsbtnDokumentengruppeAnlegen,
            this.toolStripSeparator1,
            this.tsbtnDokumentengruppeBearbeiten,
            this.toolStripSeparator2,
            this.tsbtnDokumentengruppeLoeschen,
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
            // tsbtnDokumentengruppeAnlegen
            // 
            this.tsbtnDokumentengruppeAnlegen.Image = global::EvriRo.Properties.Resources.add;
            this.tsbtnDokumentengruppeAnlegen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnDokumentengruppeAnlegen.Name = "tsbtnDokumentengruppeAnlegen";
            this.tsbtnDokumentengruppeAnlegen.Size = new System.Drawing.Size(167, 22);
            this.tsbtnDokumentengruppeAnlegen.Text = "Dokumentgruppe anlegen";
            this.tsbtnDokumentengruppeAnlegen.Click += new System.EventHandler(this.tsbtnDokumentengruppeAnlegen_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnDokumentengruppeBearbeiten
            // 
            this.tsbtnDokumentengruppeBearbeiten.Enabled = false;
            this.tsbtnDokumentengruppeBearbeiten.Image = global::EvriRo.Properties.Resources.edit;
            this.tsbtnDokumentengruppeBearbeiten.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnDokumentengruppeBearbeiten.Name = "tsbtnDokumentengruppeBearbeiten";
            this.tsbtnDokumentengruppeBearbeiten.Size = new System.Drawing.Size(181, 22);
            this.tsbtnDokumentengruppeBearbeiten.Text = "Dokumentgruppe bearbeiten";
            this.tsbtnDokumentengruppeBearbeiten.Click += new System.EventHandler(this.tsbtnDokumentengruppeBearbeiten_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnDokumentengruppeLoeschen
            // 
            this.tsbtnDokumentengruppeLoeschen.Enabled = false;
            this.tsbtnDokumentengruppeLoeschen.Image = global::EvriRo.Properties.Resources.delete;
            this.tsbtnDokumentengruppeLoeschen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnDokumentengruppeLoeschen.Name = "tsbtnDokumentengruppeLoeschen";
            this.tsbtnDokumentengruppeLoeschen.Size = new System.Drawing.Size(166, 22);
            this.tsbtnDokumentengruppeLoeschen.Text = "Dokumentgruppe löschen";
            this.tsbtnDokumentengruppeLoeschen.Click += new System.EventHandler(this.tsbtnDokumentengruppeLoeschen_Click);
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
            // vDokumentengruppen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvDokumentengruppen);
            this.Controls.Add(this.toolStripDokumentengruppe);
            this.Name = "vDokumentengruppen";
            this.Size = new System.Drawing.Size(831, 551);
            this.Load += new System.EventHandler(this.vDokumentengruppen_Load);
            this.toolStripDokumentengruppe.ResumeLayout(false);
            this.toolStripDokumentengruppe.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView lvDokumentengruppen;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ToolStrip toolStripDokumentengruppe;
        private System.Windows.Forms.ToolStripButton tsbtnDokumentengruppeAnlegen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnDokumentengruppeBearbeiten;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbtnDokumentengruppeLoeschen;
        private System.Windows.Forms.ToolStripLabel tslblBenutzerSuchen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripTextBox tstxtSuchen;
    }
}
