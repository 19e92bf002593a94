namespace ZenraVo.Forms.Verwaltung2.Nutzungsarten
{
    partial class Nutzungsart_Verwaltung
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            DisposeEventHandler();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Nutzungsart_Verwaltung));
            this.toolStripNutzungsarten = new System.Windows.Forms.ToolStrip();
            this.tsbtnNeueNutzungsart = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnNutzungsartAendern = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnNutzungsartLoeschen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tslblWarengruppeSuchen = new System.Windows.Forms.ToolStripLabel();
            this.tstxtSuchen = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripNAMasken = new System.Windows.Forms.ToolStrip();
            this.tsbtnBestehendeMaskeHinzufuegen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnMaskeLoeschen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.pnlPlatzhalter = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.lvNutzungsarten = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.neueNutzungsartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nutzungsartÄndernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nutzungsartLöschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nutzungsartAktivirenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripNutzungsarten.SuspendLayout();
            this.toolStripNAMasken.SuspendLayout();
            this.pnlPlatzhalter.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripNutzungsarten
            // 
            this.toolStripNutzungsarten.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripNutzungsarten.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNeueNutzungsart,
            this.toolStripSeparator1,
            this.tsbtnNutzungsartAendern,
            this.toolStripSeparator2,
            this.tsbtnNutzungsartLoeschen,
            this.toolStripSeparator3,
            this.tslblWarengruppeSuchen,
            this.tstxtSuchen});
            resources.ApplyResources(this.toolStripNutzungsarten, "toolStripNutzungsarten");
            this.toolStripNutzungsarten.Name = "toolStripNutzungsarten";
            // 
            // tsbtnNeueNutzungsart
            // 
            this.tsbtnNeueNutzungsart.Image = global::ZenraVo.Properties.Resources.add;
            resources.ApplyResources(this.tsbtnNeueNutzungsart, "tsbtnNeueNutzungsart");
            this.tsbtnNeueNutzungsart.Name = "tsbtnNeueNutzungsart";
            this.tsbtnNeueNutzungsart.Click += new System.EventHandler(this.tsbtnNeueNutzungsart_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbtnNutzungsartAendern
            // 
            resources.ApplyResources(this.tsbtnNutzungsartAendern, "tsbtnNutzungsartAendern");
            this.tsbtnNutzungsartAendern.Image = global::ZenraVo.Properties.Resources.edit;
            this.tsbtnNutzungsartAendern.Name = "tsbtnNutzungsartAendern";
            this.tsbtnNutzungsartAendern.Click += new System.EventHandler(this.tsbtnNutzungsartAendern_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsbtnNutzungsartLoeschen
            // 
            resources.ApplyResources(this.tsbtnNutzungsartLoeschen, "tsbtnNutzungsartLoeschen");
            this.tsbtnNutzungsartLoeschen.Image = global::ZenraVo.Properties.Resources.delete;
            this.tsbtnNutzungsartLoeschen.Name = "tsbtnNutzungsartLoeschen";
            this.tsbtnNutzungsartLoeschen.Click += new System.EventHandler(this.tsbtnNutzungsartLoeschen_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tslblWarengruppeSuchen
            // 
            this.tslblWarengruppeSuchen.Name = "tslblWarengruppeSuchen";
            resources.ApplyResources(this.tslblWarengruppeSuchen, "tslblWarengruppeSuchen");
            // 
            // tstxtSuchen
            // 
            this.tstxtSuchen.Name = "tstxtSuchen";
            resources.ApplyResources(this.tstxtSuchen, "tstxtSuchen");
            this.tstxtSuchen.TextChanged += new System.EventHandler(this.tstxtSuchen_TextChanged);
            // 
            // toolStripNAMasken
            // 
            this.toolStripNAMasken.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripNAMasken.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnBestehendeMaskeHinzufuegen,
            this.toolStripSeparator5,
            this.tsbtnMaskeLoeschen,
            this.toolStripSeparator6});
            resources.ApplyResources(this.toolStripNAMasken, "toolStripNAMasken");
            this.toolStripNAMasken.Name = "toolStripNAMasken";
            // 
            // tsbtnBestehendeMaskeHinzufuegen
            // 
            resources.ApplyResources(this.tsbtnBestehendeMaskeHinzufuegen, "tsbtnBestehendeMaskeHinzufuegen");
            this.tsbtnBestehendeMaskeHinzufuegen.Image = global::ZenraVo.Properties.Resources.maskezuweisung_neu;
            this.tsbtnBestehendeMaskeHinzufuegen.Name = "tsbtnBestehendeMaskeHinzufuegen";
            this.tsbtnBestehendeMaskeHinzufuegen.Click += new System.EventHandler(this.tsbtnBestehendeMaskeHinzufuegen_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // tsbtnMaskeLoeschen
            // 
            resources.ApplyResources(this.tsbtnMaskeLoeschen, "tsbtnMaskeLoeschen");
            this.tsbtnMaskeLoeschen.Image = global::ZenraVo.Properties.Resources.maskezuweisung_aufheben;
            this.tsbtnMaskeLoeschen.Name = "tsbtnMaskeLoeschen";
            this.tsbtnMaskeLoeschen.Click += new System.EventHandler(this.tsbtnMaskeLoeschen_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // pnlPlatzhalter
            // 
            this.pnlPlatzhalter.Controls.Add(this.splitter1);
            resources.ApplyResources(this.pnlPlatzhalter, "pnlPlatzhalter");
            this.pnlPlatzhalter.Name = "pnlPlatzhalter";
            // 
            // splitter1
            // 
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // lvNutzungsarten
            // 
            this.lvNutzungsarten.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvNutzungsarten.ContextMenuStrip = this.contextMenuStrip1;
            resources.ApplyResources(this.lvNutzungsarten, "lvNutzungsarten");
            this.lvNutzungsarten.HideSelection = false;
            this.lvNutzungsarten.Name = "lvNutzungsarten";
            this.lvNutzungsarten.UseCompatibleStateImageBehavior = false;
            this.lvNutzungsarten.View = System.Windows.Forms.View.Details;
            this.lvNutzungsarten.SelectedIndexChanged += new System.EventHandler(this.lvNutzungsarten_SelectedIndexChanged);
            this.lvNutzungsarten.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvNutzungsarten_MouseDoubleClick);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.neueNutzungsartToolStripMenuItem,
            this.nutzungsartÄndernToolStripMenuItem,
            this.nutzungsartLöschenToolStripMenuItem,
            this.nutzungsartAktivirenToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // neueNutzungsartToolStripMenuItem
            // 
            this.neueNutzungsartToolStripMenuItem.Name = "neueNutzungsartToolStripMenuItem";
            resources.ApplyResources(this.neueNutzungsartToolStripMenuItem, "neueNutzungsartToolStripMenuItem");
            this.neueNutzungsartToolStripMenuItem.Click += new System.EventHandler(this.neueNutzungsartToolStripMenuItem_Click);
            // 
            // nutzungsartÄndernToolStripMenuItem
            // 
            this.nutzungsartÄndernToolStripMenuItem.Name = "nutzungsartÄndernToolStripMenuItem";
            resources.ApplyResources(this.nutzungsartÄndernToolStripMenuItem, "nutzungsartÄndernToolStripMenuItem");
            this.nutzungsartÄndernToolStripMenuItem.Click += new System.EventHandler(this.nutzungsartÄndernToolStripMenuItem_Click);
            // 
            // nutzungsartLöschenToolStripMenuItem
            // 
            this.nutzungsartLöschenToolStripMenuItem.Name = "nutzungsartLöschenToolStripMenuItem";
            resources.ApplyResources(this.nutzungsartLöschenToolStripMenuItem, "nutzungsartLöschenToolStripMenuItem");
            this.nutzungsartLöschenToolStripMenuItem.Click += new System.EventHandler(this.nutzungsartLöschenToolStripMenuItem_Click);
            // 
            // nutzungsartAktivirenToolStripMenuItem
            // 
            this.nutzungsartAktivirenToolStripMenuItem.Name = "nutzungsartAktivirenToolStripMenuItem";
            resources.ApplyResources(this.nutzungsartAktivirenToolStripMenuItem, "nutzungsartAktivirenToolStripMenuItem");
            this.nutzungsartAktivirenToolStripMenuItem.Click += new System.EventHandler(this.nutzungsartAktivirenToolStripMenuItem_Click);
            // 
            // Nutzungsart_Verwaltung
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlPlatzhalter);
            this.Controls.Add(this.lvNutzungsarten);
            this.Controls.Add(this.toolStripNAMasken);
            this.Controls.Add(this.toolStripNutzungsarten);
            this.Name = "Nutzungsart_Verwaltung";
            this.toolStripNutzungsarten.ResumeLayout(false);
            this.toolStripNutzungsarten.PerformLayout();
            this.toolStripNAMasken.ResumeLayout(false);
            this.toolStripNAMasken.PerformLayout();
            this.pnlPlatzhalter.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStripNutzungsarten;
        private System.Windows.Forms.ToolStripButton tsbtnNeueNutzungsart;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnNutzungsartAendern;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbtnNutzungsartLoeschen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel tslblWarengruppeSuchen;
        private System.Windows.Forms.ToolStripTextBox tstxtSuchen;
        private System.Windows.Forms.ToolStrip toolStripNAMasken;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton tsbtnMaskeLoeschen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.Panel pnlPlatzhalter;
        private System.Windows.Forms.ToolStripButton tsbtnBestehendeMaskeHinzufuegen;
        private System.Windows.Forms.ListView lvNutzungsarten;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem neueNutzungsartToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nutzungsartÄndernToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nutzungsartLöschenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nutzungsartAktivirenToolStripMenuItem;
    }
}
