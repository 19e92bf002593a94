namespace EvriRo.Forms.P_Details
{
    partial class PersonalDokumente
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lvDokumente = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.cmsDokumente = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiOeffnen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmibearbeiten = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsmineuesDokumenthinzufuegen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiloeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmispeichernunter = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonNeuesDokument = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDarstellung = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMIDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMISymbole = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsDokumente.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvDokumente
            // 
            this.lvDokumente.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader7,
            this.columnHeader1});
            this.lvDokumente.ContextMenuStrip = this.cmsDokumente;
            this.lvDokumente.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvDokumente.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lvDokumente.FullRowSelect = true;
            this.lvDokumente.Location = new System.Drawing.Point(0, 25);
            this.lvDokumente.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.lvDokumente.MultiSelect = false;
            this.lvDokumente.Name = "lvDokumente";
            this.lvDokumente.ShowItemToolTips = true;
            this.lvDokumente.Size = new System.Drawing.Size(672, 352);
            this.lvDokumente.TabIndex = 5;
            this.lvDokumente.UseCompatibleStateImageBehavior = false;
            this.lvDokumente.DoubleClick += new System.EventHandler(this.lvDokumente_DoubleClick);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Name";
            this.columnHeader2.Width = 157;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Beschreibung";
            this.columnHeader7.Width = 274;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Größe";
            // 
            // cmsDokumente
            // 
            this.cmsDokumente.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmineuesDokumenthinzufuegen,
            this.tsmiOeffnen,
            this.tsmibearbeiten,
            this.tsmiloeschen,
            this.tsmispeichernunter});
            this.cmsDokumente.Name = "cmsDokumente";
            this.cmsDokumente.Size = new System.Drawing.Size(230, 136);
            // 
            // tsmiOeffnen
            // 
            this.tsmiOeffnen.Image = EvriRo.Properties.Resources.oeffnen;
            this.tsmiOeffnen.Name = "tsmiOeffnen";
            this.tsmiOeffnen.Size = new System.Drawing.Size(229, 22);
            this.tsmiOeffnen.Text = "Öffnen";
            this.tsmiOeffnen.Click += new System.EventHandler(this.tsmiOeffnen_Click);
            // 
            // tsmibearbeiten
            // 
            this.tsmibearbeiten.Image = EvriRo.Properties.Resources.edit;
            this.tsmibearbeiten.Name = "tsmibearbeiten";
            this.tsmibearbeiten.Size = new System.Drawing.Size(229, 22);
            this.tsmibearbeiten.Text = "Bearbeiten";
            this.tsmibearbeiten.Click += new System.EventHandler(this.tsmibearbeiten_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonNeuesDokument,
            this.toolStripDropDarstellung});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0);
            this.toolStrip1.Size = new System.Drawing.Size(672, 25);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsmineuesDokumenthinzufuegen
            // 
            this.tsmineuesDokumenthinzufuegen.Image = EvriRo.Properties.Resources.add;
            this.tsmineuesDokumenthinzufuegen.Name = "tsmineuesDokumenthinzufuegen";
            this.tsmineuesDokumenthinzufuegen.Size = new System.Drawing.Size(229, 22);
            this.tsmineuesDokumenthinzufuegen.Text = "Neues Dokument hinzufügen";
            this.tsmineuesDokumenthinzufuegen.Click += new System.EventHandler(this.tsmineuesDokumenthinzufuegen_Click);
            // 
            // tsmiloeschen
            // 
            this.tsmiloeschen.Image = EvriRo.Properties.Resources.delete;
            this.tsmiloeschen.Name = "tsmiloeschen";
            this.tsmiloeschen.Size = new System.Drawing.Size(229, 22);
            this.tsmiloeschen.Text = "Löschen";
            this.tsmiloeschen.Click += new System.EventHandler(this.tsmiloeschen_Click);
            // 
            // tsmispeichernunter
            // 
            this.tsmispeichernunter.Image = EvriRo.Properties.Resources.GlobalSave;
            this.tsmispeichernunter.Name = "tsmispeichernunter";
            this.tsmispeichernunter.Size = new System.Drawing.Size(229, 22);
            this.tsmispeichernunter.Text = "Speichern unter";
            this.tsmispeichernunter.Click += new System.EventHandler(this.tsmispeichernunter_Click);
            // 
            // toolStripButtonNeuesDokument
            // 
            this.toolStripButtonNeuesDokument.Image = EvriRo.Properties.Resources.add;
            this.toolStripButtonNeuesDokument.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNeuesDokument.Name = "toolStripButtonNeuesDokument";
            this.toolStripButtonNeuesDokument.Size = new System.Drawing.Size(182, 22);
            this.toolStripButtonNeuesDokument.Text = "Neues Dokument hinzufügen";
            this.toolStripButtonNeuesDokument.Click += new System.EventHandler(this.toolStripButtonNeuesDokument_Click);
            // 
            // toolStripDropDarstellung
            // 
            this.toolStripDropDarstellung.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripDropDarstellung.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMIDetails,
            this.toolStripMISymbole});
            this.toolStripDropDarstellung.Image = EvriRo.Properties.Resources.ansicht;
            this.toolStripDropDarstellung.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDarstellung.Name = "toolStripDropDarstellung";
            this.toolStripDropDarstellung.Size = new System.Drawing.Size(76, 22);
            this.toolStripDropDarstellung.Text = "Ansicht";
            // 
            // toolStripMIDetails
            // 
            this.toolStripMIDetails.Name = "toolStripMIDetails";
            this.toolStripMIDetails.Size = new System.Drawing.Size(120, 22);
            this.toolStripMIDetails.Text = "Details";
            this.toolStripMIDetails.Click += new System.EventHandler(this.toolStripMIDetails_Click);
            // 
            // toolStripMISymbole
            // 
            this.toolStripMISymbole.Name = "toolStripMISymbole";
            this.toolStripMISymbole.Size = new System.Drawing.Size(120, 22);
            this.toolStripMISymbole.Text = "Symbole";
            this.toolStripMISymbole.Click += new System.EventHandler(this.toolStripMISymbole_Click);
            // 
            // PersonalDokumente
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvDokumente);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "PersonalDokumente";
            this.Size = new System.Drawing.Size(672, 377);
            this.Load += new System.EventHandler(this.InventarDokumente_Load);
            this.cmsDokumente.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListView lvDokumente;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonNeuesDokument;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDarstellung;
        private System.Windows.Forms.ToolStripMenuItem toolStripMIDetails;
        private System.Windows.Forms.ToolStripMenuItem toolStripMISymbole;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ContextMenuStrip cmsDokumente;
        private System.Windows.Forms.ToolStripMenuItem tsmiOeffnen;
        private System.Windows.Forms.ToolStripMenuItem tsmispeichernunter;
        private System.Windows.Forms.ToolStripMenuItem tsmibearbeiten;
        private System.Windows.Forms.ToolStripMenuItem tsmineuesDokumenthinzufuegen;
        private System.Windows.Forms.ToolStripMenuItem tsmiloeschen;
    }
}
