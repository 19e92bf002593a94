namespace DalveDor.Verwaltung
{
    partial class vFirmen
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
            this.lvFirmen = new System.Windows.Forms.ListView();
            this.colKreditorenNr = new System.Windows.Forms.ColumnHeader();
            this.colFirmenname = new System.Windows.Forms.ColumnHeader();
            this.colNiederlassung = new System.Windows.Forms.ColumnHeader();
            this.colPLZ = new System.Windows.Forms.ColumnHeader();
            this.colTelefon = new System.Windows.Forms.ColumnHeader();
            this.colAnsprechpartner = new System.Windows.Forms.ColumnHeader();
            this.toolStripFirma = new System.Windows.Forms.ToolStrip();
            this.tsbtnFirmaAnlegen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnFirmaBearbeiten = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnFirmaLoeschen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tslblSuchen = new System.Windows.Forms.ToolStripLabel();
            this.tstxtSuchen = new System.Windows.Forms.ToolStripTextBox();
            this.tsbAnsicht = new System.Windows.Forms.ToolStripSplitButton();
            this.alleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alleOhneKreditorennummerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbImport = new System.Windows.Forms.ToolStripButton();
            this.toolStripFirma.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvFirmen
            // 
            this.lvFirmen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colKreditorenNr,
            this.colFirmenname,
            this.colNiederlassung,
            this.colPLZ,
            this.colTelefon,
            this.colAnsprechpartner});
            this.lvFirmen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvFirmen.FullRowSelect = true;
            this.lvFirmen.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvFirmen.HideSelection = false;
            this.lvFirmen.Location = new System.Drawing.Point(0, 25);
            this.lvFirmen.MultiSelect = false;
            this.lvFirmen.Name = "lvFirmen";
            this.lvFirmen.Size = new System.Drawing.Size(929, 466);
            this.lvFirmen.TabIndex = 15;
            this.lvFirmen.UseCompatibleStateImageBehavior = false;
            this.lvFirmen.View = System.Windows.Forms.View.Details;
            this.lvFirmen.SelectedIndexChanged += new System.EventHandler(this.lvFirmen_SelectedIndexChanged);
            this.lvFirmen.DoubleClick += new System.EventHandler(this.lvFirmen_DoubleClick);
            // 
            // colKreditorenNr
            // 
            this.colKreditorenNr.Text = "KreditorenNr";
            this.colKreditorenNr.Width = 120;
            // 
            // colFirmenname
            // 
            this.colFirmenname.Text = "Firmenname";
            this.colFirmenname.Width = 220;
            // 
            // colNiederlassung
            // 
            this.colNiederlassung.Text = "Niederlassung";
            this.colNiederlassung.Width = 120;
            // 
            // colPLZ
            // 
            this.colPLZ.Text = "PLZ";
            this.colPLZ.Width = 100;
            // 
            // colTelefon
            // 
            this.colTelefon.Text = "Telefon";
            this.colTelefon.Width = 120;
            // 
            // colAnsprechpartner
            // 
            this.colAnsprechpartner.Text = "Ansprechpartner";
            this.colAnsprechpartner.Width = 110;
            // 
            // toolStripFirma
            // 
            this.toolStripFirma.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripFirma.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnFirmaAnlegen,
            this.toolStripSeparator1,
            this.tsbtnFirmaBearbeiten,
            this.toolStripSeparator2,
            this.tsbtnFirmaLoeschen,
            this.toolStripSeparator3,
            this.tslblSuchen,
            this.tstxtSuchen,
            this.tsbAnsicht,
            this.tsbImport});
            this.toolStripFirma.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStripFirma.Location = new System.Drawing.Point(0, 0);
            this.toolStripFirma.Name = "toolStripFirma";
            this.toolStripFirma.Size = new System.Drawing.Size(929, 25);
            this.toolStripFirma.TabIndex = 14;
            this.toolStripFirma.Text = "toolStrip1";
            // 
            // tsbtnFirmaAnlegen
            // 
            this.tsbtnFirmaAnlegen.Image = global::DalveDor.Properties.Resources.add;
            this.tsbtnFirmaAnlegen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnFirmaAnlegen.Name = "tsbtnFirmaAnlegen";
            this.tsbtnFirmaAnlegen.Size = new System.Drawing.Size(102, 22);
            this.tsbtnFirmaAnlegen.Text = "Firma anlegen";
            this.tsbtnFirmaAnlegen.Click += new System.EventHandler(this.tsbtnFirmaAnlegen_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnFirmaBearbeiten
            // 
            this.tsbtnFirmaBearbeiten.Enabled = false;
            this.tsbtnFirmaBearbeiten.Image = global::DalveDor.Properties.Resources.edit;
            this.tsbtnFirmaBearbeiten.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnFirmaBearbeiten.Name = "tsbtnFirmaBearbeiten";
            this.tsbtnFirmaBearbeiten.Size = new System.Drawing.Size(116, 22);
            this.tsbtnFirmaBearbeiten.Text = "Firma bearbeiten";
            this.tsbtnFirmaBearbeiten.Click += new System.EventHandler(this.tsbtnFirmaBearbeiten_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnFirmaLoeschen
            // 
            this.tsbtnFirmaLoeschen.Enabled = false;
            this.tsbtnFirmaLoeschen.Image = global::DalveDor.Properties.Resources.delete;
            this.tsbtnFirmaLoeschen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnFirmaLoeschen.Name = "tsbtnFirmaLoeschen";
            this.tsbtnFirmaLoeschen.Size = new System.Drawing.Size(101, 22);
            this.tsbtnFirmaLoeschen.Text = "Firma löschen";
            this.tsbtnFirmaLoeschen.Click += new System.EventHandler(this.tsbtnFirmaLoeschen_Click);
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
            // tsbAnsicht
            // 
            this.tsbAnsicht.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.alleToolStripMenuItem,
            this.alleOhneKreditorennummerToolStripMenuItem});
            this.tsbAnsicht.Image = global::DalveDor.Properties.Resources.ansicht;
            this.tsbAnsicht.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAnsicht.Name = "tsbAnsicht";
            this.tsbAnsicht.Size = new System.Drawing.Size(79, 22);
            this.tsbAnsicht.Text = "Ansicht";
            // 
            // alleToolStripMenuItem
            // 
            this.alleToolStripMenuItem.Checked = true;
            this.alleToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.alleToolStripMenuItem.Name = "alleToolStripMenuItem";
            this.alleToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.alleToolStripMenuItem.Text = "Alle";
            this.alleToolStripMenuItem.Click += new System.EventHandler(this.alleToolStripMenuItem_Click);
            // 
            // alleOhneKreditorennummerToolStripMenuItem
            // 
            this.alleOhneKreditorennummerToolStripMenuItem.Name = "alleOhneKreditorennummerToolStripMenuItem";
            this.alleOhneKreditorennummerToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.alleOhneKreditorennummerToolStripMenuItem.Text = "Alle ohne Kreditorennummer";
            this.alleOhneKreditorennummerToolStripMenuItem.Click += new System.EventHandler(this.alleOhneKreditorennummerToolStripMenuItem_Click);
            // 
            // tsbImport
            // 
            this.tsbImport.Image = global::DalveDor.Properties.Resources.add;
            this.tsbImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbImport.Name = "tsbImport";
            this.tsbImport.Size = new System.Drawing.Size(89, 22);
            this.tsbImport.Text = "Importieren";
            this.tsbImport.Click += new System.EventHandler(this.tsbImport_Click);
            // 
            // vFirmen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvFirmen);
            this.Controls.Add(this.toolStripFirma);
            this.Name = "vFirmen";
            this.Size = new System.Drawing.Size(929, 491);
            this.Load += new System.EventHandler(this.vFirmen_Load);
            this.toolStripFirma.ResumeLayout(false);
            this.toolStripFirma.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ListView lvFirmen;
        private System.Windows.Forms.ColumnHeader colKreditorenNr;
        private System.Windows.Forms.ColumnHeader colFirmenname;
        private System.Windows.Forms.ColumnHeader colPLZ;
        private System.Windows.Forms.ColumnHeader colTelefon;
        private System.Windows.Forms.ColumnHeader colAnsprechpartner;
        private System.Windows.Forms.ToolStrip toolStripFirma;
        private System.Windows.Forms.ToolStripButton tsbtnFirmaAnlegen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnFirmaBearbeiten;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbtnFirmaLoeschen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel tslblSuchen;
        private System.Windows.Forms.ToolStripTextBox tstxtSuchen;
        private System.Windows.Forms.ColumnHeader colNiederlassung;
        private System.Windows.Forms.ToolStripSplitButton tsbAnsicht;
        private System.Windows.Forms.ToolStripMenuItem alleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem alleOhneKreditorennummerToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton tsbImport;
    }
}
