namespace DalveDor
{
    partial class frmMain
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.ctrlArtikel1 = new DalveDor.Verwaltung.ctrlArtikel();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsbClose = new System.Windows.Forms.ToolStripButton();
            this.tsbBestellungen = new System.Windows.Forms.ToolStripButton();
            this.tsbArtikel = new System.Windows.Forms.ToolStripButton();
            this.tsbFirmen = new System.Windows.Forms.ToolStripButton();
            this.tsbWareneingangsstandort = new System.Windows.Forms.ToolStripButton();
            this.ctxClose = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.schließenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMain.SuspendLayout();
            this.ctxClose.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctrlArtikel1
            // 
            this.ctrlArtikel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlArtikel1.Location = new System.Drawing.Point(0, 25);
            this.ctrlArtikel1.Name = "ctrlArtikel1";
            this.ctrlArtikel1.Size = new System.Drawing.Size(919, 537);
            this.ctrlArtikel1.TabIndex = 0;
            this.ctrlArtikel1.Load += new System.EventHandler(this.ctrlArtikel1_Load);
            // 
            // tsMain
            // 
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbClose,
            this.tsbBestellungen,
            this.tsbArtikel,
            this.tsbFirmen,
            this.tsbWareneingangsstandort});
            this.tsMain.Location = new System.Drawing.Point(0, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(919, 25);
            this.tsMain.TabIndex = 1;
            this.tsMain.Text = "toolStrip1";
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
            // tsbBestellungen
            // 
            this.tsbBestellungen.Image = global::DalveDor.Properties.Resources.bestellungen;
            this.tsbBestellungen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBestellungen.Name = "tsbBestellungen";
            this.tsbBestellungen.Size = new System.Drawing.Size(95, 22);
            this.tsbBestellungen.Text = "Bestellungen";
            this.tsbBestellungen.Click += new System.EventHandler(this.tsbBestellungen_Click);
            // 
            // tsbArtikel
            // 
            this.tsbArtikel.Image = global::DalveDor.Properties.Resources.artikel;
            this.tsbArtikel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbArtikel.Name = "tsbArtikel";
            this.tsbArtikel.Size = new System.Drawing.Size(61, 22);
            this.tsbArtikel.Text = "Artikel";
            this.tsbArtikel.Click += new System.EventHandler(this.tsbArtikel_Click);
            // 
            // tsbFirmen
            // 
            this.tsbFirmen.Image = global::DalveDor.Properties.Resources.firmen;
            this.tsbFirmen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFirmen.Name = "tsbFirmen";
            this.tsbFirmen.Size = new System.Drawing.Size(64, 22);
            this.tsbFirmen.Text = "Firmen";
            this.tsbFirmen.Click += new System.EventHandler(this.tsbFirmen_Click);
            // 
            // tsbWareneingangsstandort
            // 
            this.tsbWareneingangsstandort.Image = global::DalveDor.Properties.Resources.location;
            this.tsbWareneingangsstandort.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbWareneingangsstandort.Name = "tsbWareneingangsstandort";
            this.tsbWareneingangsstandort.Size = new System.Drawing.Size(153, 22);
            this.tsbWareneingangsstandort.Text = "Wareneingangsstandort";
            this.tsbWareneingangsstandort.Click += new System.EventHandler(this.tsbWareneingangsstandort_Click);
            // 
            // ctxClose
            // 
            this.ctxClose.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.schließenToolStripMenuItem});
            this.ctxClose.Name = "ctxClose";
            this.ctxClose.Size = new System.Drawing.Size(126, 26);
            // 
            // schließenToolStripMenuItem
            // 
            this.schließenToolStripMenuItem.Name = "schließenToolStripMenuItem";
            this.schließenToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.schließenToolStripMenuItem.Text = "Schließen";
            this.schließenToolStripMenuItem.Click += new System.EventHandler(this.schließenToolStripMenuItem_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(919, 562);
            this.Controls.Add(this.ctrlArtikel1);
            this.Controls.Add(this.tsMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.TabPageContextMenuStrip = this.ctxClose;
            this.TabText = "Bestellwesen";
            this.Text = "Bestellwesen";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.ctxClose.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
