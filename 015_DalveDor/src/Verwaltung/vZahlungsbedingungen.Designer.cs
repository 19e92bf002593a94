namespace DalveDor.Verwaltung
{
    partial class vZahlungsbedingungen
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
            this.lvZahlungsbedingungen = new System.Windows.Forms.ListView();
            this.colBezeichnung = new System.Windows.Forms.ColumnHeader();
            this.colProzent = new System.Windows.Forms.ColumnHeader();
            this.colZiffer = new System.Windows.Forms.ColumnHeader();
            this.colCode = new System.Windows.Forms.ColumnHeader();
            this.tsZahlungsbedingungen = new System.Windows.Forms.ToolStrip();
            this.tsbtnZahlungsbedingungAnlegen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnZahlungsbedingungBearbeiten = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnZahlungsbedingungLoeschen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tslblSuchen = new System.Windows.Forms.ToolStripLabel();
            this.tstxtSuchen = new System.Windows.Forms.ToolStripTextBox();
            this.tsZahlungsbedingungen.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvZahlungsbedingungen
            // 
            this.lvZahlungsbedingungen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colBezeichnung,
            this.colProzent,
            this.colZiffer,
            this.colCode});
            this.lvZahlungsbedingungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvZahlungsbedingungen.FullRowSelect = true;
            this.lvZahlungsbedingungen.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvZahlungsbedingungen.HideSelection = false;
            this.lvZahlungsbedingungen.Location = new System.Drawing.Point(0, 25);
            this.lvZahlungsbedingungen.MultiSelect = false;
            this.lvZahlungsbedingungen.Name = "lvZahlungsbedingungen";
            this.lvZahlungsbedingungen.Size = new System.Drawing.Size(819, 466);
            this.lvZahlungsbedingungen.TabIndex = 15;
            this.lvZahlungsbedingungen.UseCompatibleStateImageBehavior = false;
            this.lvZahlungsbedingungen.View = System.Windows.Forms.View.Details;
            this.lvZahlungsbedingungen.SelectedIndexChanged += new System.EventHandler(this.lvZahlungsbedingungen_SelectedIndexChanged);
            this.lvZahlungsbedingungen.DoubleClick += new System.EventHandler(this.lvZahlungsbedingungen_DoubleClick);
            // 
            // colBezeichnung
            // 
            this.colBezeichnung.Text = "Bezeichnung";
            this.colBezeichnung.Width = 500;
            // 
            // colProzent
            // 
            this.colProzent.Text = "Prozent";
            this.colProzent.Width = 100;
            // 
            // colZiffer
            // 
            this.colZiffer.Text = "Ziffer";
            this.colZiffer.Width = 100;
            // 
            // colCode
            // 
            this.colCode.Text = "Code";
            this.colCode.Width = 100;
            // 
            // tsZahlungsbedingungen
            // 
            this.tsZahlungsbedingungen.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsZahlungsbedingungen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnZahlungsbedingungAnlegen,
            this.toolStripSeparator1,
            this.tsbtnZahlungsbedingungBearbeiten,
            this.toolStripSeparator2,
            this.tsbtnZahlungsbedingungLoeschen,
            this.toolStripSeparator3,
            this.tslblSuchen,
            this.tstxtSuchen});
            this.tsZahlungsbedingungen.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.tsZahlungsbedingungen.Location = new System.Drawing.Point(0, 0);
            this.tsZahlungsbedingungen.Name = "tsZahlungsbedingungen";
            this.tsZahlungsbedingungen.Size = new System.Drawing.Size(819, 25);
            this.tsZahlungsbedingungen.TabIndex = 14;
            this.tsZahlungsbedingungen.Text = "toolStrip1";
            // 
            // tsbtnZahlungsbedingungAnlegen
            // 
            this.tsbtnZahlungsbedingungAnlegen.Image = global::DalveDor.Properties.Resources.add;
            this.tsbtnZahlungsbedingungAnlegen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnZahlungsbedingungAnlegen.Name = "tsbtnZahlungsbedingungAnlegen";
            this.tsbtnZahlungsbedingungAnlegen.Size = new System.Drawing.Size(179, 22);
            this.tsbtnZahlungsbedingungAnlegen.Text = "Zahlungsbedingung anlegen";
            this.tsbtnZahlungsbedingungAnlegen.Click += new System.EventHandler(this.tsbtnZahlungsbedingungAnlegen_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnZahlungsbedingungBearbeiten
            // 
            this.tsbtnZahlungsbedingungBearbeiten.Enabled = false;
            this.tsbtnZahlungsbedingungBearbeiten.Image = global::DalveDor.Properties.Resources.edit;
            this.tsbtnZahlungsbedingungBearbeiten.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnZahlungsbedingungBearbeiten.Name = "tsbtnZahlungsbedingungBearbeiten";
            this.tsbtnZahlungsbedingungBearbeiten.Size = new System.Drawing.Size(193, 22);
            this.tsbtnZahlungsbedingungBearbeiten.Text = "Zahlungsbedingung bearbeiten";
            this.tsbtnZahlungsbedingungBearbeiten.Click += new System.EventHandler(this.tsbtnZahlungsbedingungBearbeiten_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnZahlungsbedingungLoeschen
            // 
            this.tsbtnZahlungsbedingungLoeschen.Enabled = false;
            this.tsbtnZahlungsbedingungLoeschen.Image = global::DalveDor.Properties.Resources.delete;
            this.tsbtnZahlungsbedingungLoeschen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnZahlungsbedingungLoeschen.Name = "tsbtnZahlungsbedingungLoeschen";
            this.tsbtnZahlungsbedingungLoeschen.Size = new System.Drawing.Size(178, 22);
            this.tsbtnZahlungsbedingungLoeschen.Text = "Zahlungsbedingung löschen";
            this.tsbtnZahlungsbedingungLoeschen.Click += new System.EventHandler(this.tsbtnZahlungsbedingungLoeschen_Click);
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
            this.tstxtSuchen.Size = new System.Drawing.Size(200, 23);
            this.tstxtSuchen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tstxtSuchen_KeyPress);
            // 
            // vZahlungsbedingungen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvZahlungsbedingungen);
            this.Controls.Add(this.tsZahlungsbedingungen);
            this.Name = "vZahlungsbedingungen";
            this.Size = new System.Drawing.Size(819, 491);
            this.Load += new System.EventHandler(this.vZahlungsbedingungen_Load);
            this.tsZahlungsbedingungen.ResumeLayout(false);
            this.tsZahlungsbedingungen.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ListView lvZahlungsbedingungen;
        private System.Windows.Forms.ColumnHeader colBezeichnung;
        private System.Windows.Forms.ColumnHeader colZiffer;
        private System.Windows.Forms.ColumnHeader colCode;
        private System.Windows.Forms.ColumnHeader colProzent;
        private System.Windows.Forms.ToolStrip tsZahlungsbedingungen;
        private System.Windows.Forms.ToolStripButton tsbtnZahlungsbedingungAnlegen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnZahlungsbedingungBearbeiten;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbtnZahlungsbedingungLoeschen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel tslblSuchen;
        private System.Windows.Forms.ToolStripTextBox tstxtSuchen;
    }
}
