namespace DalveDor.Verwaltung
{
    partial class vSachkonten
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
            this.lvSachkonten = new System.Windows.Forms.ListView();
            this.colSachkonto = new System.Windows.Forms.ColumnHeader();
            this.colBeschreibung = new System.Windows.Forms.ColumnHeader();
            this.tsSachkonten = new System.Windows.Forms.ToolStrip();
            this.tsbtnSachkontoAnlegen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnSachkontoBearbeiten = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnSachkontoLoeschen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tslblSuchen = new System.Windows.Forms.ToolStripLabel();
            this.tstxtSuchen = new System.Windows.Forms.ToolStripTextBox();
            this.tsSachkonten.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvSachkonten
            // 
            this.lvSachkonten.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colSachkonto,
            this.colBeschreibung});
            this.lvSachkonten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvSachkonten.FullRowSelect = true;
            this.lvSachkonten.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvSachkonten.HideSelection = false;
            this.lvSachkonten.Location = new System.Drawing.Point(0, 25);
            this.lvSachkonten.MultiSelect = false;
            this.lvSachkonten.Name = "lvSachkonten";
            this.lvSachkonten.Size = new System.Drawing.Size(819, 466);
            this.lvSachkonten.TabIndex = 15;
            this.lvSachkonten.UseCompatibleStateImageBehavior = false;
            this.lvSachkonten.View = System.Windows.Forms.View.Details;
            this.lvSachkonten.SelectedIndexChanged += new System.EventHandler(this.lvSachkonten_SelectedIndexChanged);
            this.lvSachkonten.DoubleClick += new System.EventHandler(this.lvSachkonten_DoubleClick);
            // 
            // colSachkonto
            // 
            this.colSachkonto.Text = "Sachkonto";
            this.colSachkonto.Width = 100;
            // 
            // colBeschreibung
            // 
            this.colBeschreibung.Text = "Beschreibung";
            this.colBeschreibung.Width = 500;
            // 
            // tsSachkonten
            // 
            this.tsSachkonten.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsSachkonten.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSachkontoAnlegen,
            this.toolStripSeparator1,
            this.tsbtnSachkontoBearbeiten,
            this.toolStripSeparator2,
            this.tsbtnSachkontoLoeschen,
            this.toolStripSeparator3,
            this.tslblSuchen,
            this.tstxtSuchen});
            this.tsSachkonten.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.tsSachkonten.Location = new System.Drawing.Point(0, 0);
            this.tsSachkonten.Name = "tsSachkonten";
            this.tsSachkonten.Size = new System.Drawing.Size(819, 25);
            this.tsSachkonten.TabIndex = 14;
            this.tsSachkonten.Text = "toolStrip1";
            // 
            // tsbtnSachkontoAnlegen
            // 
            this.tsbtnSachkontoAnlegen.Image = global::DalveDor.Properties.Resources.add;
            this.tsbtnSachkontoAnlegen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSachkontoAnlegen.Name = "tsbtnSachkontoAnlegen";
            this.tsbtnSachkontoAnlegen.Size = new System.Drawing.Size(128, 22);
            this.tsbtnSachkontoAnlegen.Text = "Sachkonto anlegen";
            this.tsbtnSachkontoAnlegen.Click += new System.EventHandler(this.tsbtnSachkontoAnlegen_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnSachkontoBearbeiten
            // 
            this.tsbtnSachkontoBearbeiten.Enabled = false;
            this.tsbtnSachkontoBearbeiten.Image = global::DalveDor.Properties.Resources.edit;
            this.tsbtnSachkontoBearbeiten.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSachkontoBearbeiten.Name = "tsbtnSachkontoBearbeiten";
            this.tsbtnSachkontoBearbeiten.Size = new System.Drawing.Size(142, 22);
            this.tsbtnSachkontoBearbeiten.Text = "Sachkonto bearbeiten";
            this.tsbtnSachkontoBearbeiten.Click += new System.EventHandler(this.tsbtnSachkontoBearbeiten_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnSachkontoLoeschen
            // 
            this.tsbtnSachkontoLoeschen.Enabled = false;
            this.tsbtnSachkontoLoeschen.Image = global::DalveDor.Properties.Resources.delete;
            this.tsbtnSachkontoLoeschen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSachkontoLoeschen.Name = "tsbtnSachkontoLoeschen";
            this.tsbtnSachkontoLoeschen.Size = new System.Drawing.Size(127, 22);
            this.tsbtnSachkontoLoeschen.Text = "Sachkonto löschen";
            this.tsbtnSachkontoLoeschen.Click += new System.EventHandler(this.tsbtnSachkontoLoeschen_Click);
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
            // vSachkonten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvSachkonten);
            this.Controls.Add(this.tsSachkonten);
            this.Name = "vSachkonten";
            this.Size = new System.Drawing.Size(819, 491);
            this.Load += new System.EventHandler(this.vSachkonten_Load);
            this.tsSachkonten.ResumeLayout(false);
            this.tsSachkonten.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ListView lvSachkonten;
        private System.Windows.Forms.ColumnHeader colSachkonto;
        private System.Windows.Forms.ColumnHeader colBeschreibung;
        private System.Windows.Forms.ToolStrip tsSachkonten;
        private System.Windows.Forms.ToolStripButton tsbtnSachkontoAnlegen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnSachkontoBearbeiten;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbtnSachkontoLoeschen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel tslblSuchen;
        private System.Windows.Forms.ToolStripTextBox tstxtSuchen;
    }
}
