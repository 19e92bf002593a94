namespace ZenraVo.Forms.Verwaltung2.Kostenstellen
{
    partial class KostenstellenVerwaltung
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KostenstellenVerwaltung));
            this.cmKostenstelle = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.neueKostenstelleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kostenstelleÄndernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kostenstelleLöschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.barcodeDruckenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tspKostellen = new System.Windows.Forms.ToolStrip();
            this.tsbtnNeueKostenstelle = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnKostenstelleAendern = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnKostenstelleLoeschen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tslblKostenstelleSuchen = new System.Windows.Forms.ToolStripLabel();
            this.tstxtSuchen = new System.Windows.Forms.ToolStripTextBox();
            this.tspKostenstellenGruende = new System.Windows.Forms.ToolStrip();
            this.tsbGruendeAnlegen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbGruendeLoeschen = new System.Windows.Forms.ToolStripButton();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.lvGruende = new System.Windows.Forms.ListView();
            this.cmGrund = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.barcodeDruckenGrundToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.elnoNoListView1 = new ZenraVo.CTR.ElnoNoListView();
            this.cmKostenstelle.SuspendLayout();
            this.tspKostellen.SuspendLayout();
            this.tspKostenstellenGruende.SuspendLayout();
            this.cmGrund.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmKostenstelle
            // 
            this.cmKostenstelle.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.neueKostenstelleToolStripMenuItem,
            this.kostenstelleÄndernToolStripMenuItem,
            this.kostenstelleLöschenToolStripMenuItem,
            this.barcodeDruckenToolStripMenuItem});
            this.cmKostenstelle.Name = "cmKostenstelle";
            resources.ApplyResources(this.cmKostenstelle, "cmKostenstelle");
            this.cmKostenstelle.Opening += new System.ComponentModel.CancelEventHandler(this.cmKst_Opening);
            // 
            // neueKostenstelleToolStripMenuItem
            // 
            this.neueKostenstelleToolStripMenuItem.Image = ZenraVo.Properties.Resources.add;
            this.neueKostenstelleToolStripMenuItem.Name = "neueKostenstelleToolStripMenuItem";
            resources.ApplyResources(this.neueKostenstelleToolStripMenuItem, "neueKostenstelleToolStripMenuItem");
            this.neueKostenstelleToolStripMenuItem.Click += new System.EventHandler(this.neueKostenstelleToolStripMenuItem_Click);
            // 
            // kostenstelleÄndernToolStripMenuItem
            // 
            this.kostenstelleÄndernToolStripMenuItem.Image = ZenraVo.Properties.Resources.edit;
            this.kostenstelleÄndernToolStripMenuItem.Name = "kostenstelleÄndernToolStripMenuItem";
            resources.ApplyResources(this.kostenstelleÄndernToolStripMenuItem, "kostenstelleÄndernToolStripMenuItem");
            this.kostenstelleÄndernToolStripMenuItem.Click += new System.EventHandler(this.KostenstelleÄndernToolStripMenuItem_Click);
            // 
            // kostenstelleLöschenToolStripMenuItem
            // 
            this.kostenstelleLöschenToolStripMenuItem.Image = ZenraVo.Properties.Resources.delete;
            this.kostenstelleLöschenToolStripMenuItem.Name = "kostenstelleLöschenToolStripMenuItem";
            resources.ApplyResources(this.kostenstelleLöschenToolStripMenuItem, "kostenstelleLöschenToolStripMenuItem");
            this.kostenstelleLöschenToolStripMenuItem.Click += new System.EventHandler(this.KstLöschenToolStripMenuItem_Click);
            // 
            // barcodeDruckenToolStripMenuItem
            // 
            this.barcodeDruckenToolStripMenuItem.Image = ZenraVo.Properties.Resources.barcode;
            this.barcodeDruckenToolStripMenuItem.Name = "barcodeDruckenToolStripMenuItem";
            resources.ApplyResources(this.barcodeDruckenToolStripMenuItem, "barcodeDruckenToolStripMenuItem");
            this.barcodeDruckenToolStripMenuItem.Click += new System.EventHandler(this.barcodeDruckenToolStripMenuItem_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "gruen.ico");
            this.imageList1.Images.SetKeyName(1, "rot.ico");
            // 
            // tspKostellen
            // 
            this.tspKostellen.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tspKostellen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNeueKostenstelle,
            this.toolStripSeparator1,
            this.tsbtnKostenstelleAendern,
            this.toolStripSeparator2,
            this.tsbtnKostenstelleLoeschen,
            this.toolStripSeparator3,
            this.tslblKostenstelleSuchen,
            this.tstxtSuchen});
            resources.ApplyResources(this.tspKostellen, "tspKostellen");
            this.tspKostellen.Name = "tspKostellen";
            // 
            // tsbtnNeueKostenstelle
            // 
            this.tsbtnNeueKostenstelle.Image = ZenraVo.Properties.Resources.add;
            resources.ApplyResources(this.tsbtnNeueKostenstelle, "tsbtnNeueKostenstelle");
            this.tsbtnNeueKostenstelle.Name = "tsbtnNeueKostenstelle";
            this.tsbtnNeueKostenstelle.Click += new System.EventHandler(this.neueKostenstelleToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbtnKostenstelleAendern
            // 
            resources.ApplyResources(this.tsbtnKostenstelleAendern, "tsbtnKostenstelleAendern");
            this.tsbtnKostenstelleAendern.Image = ZenraVo.Properties.Resources.edit;
            this.tsbtnKostenstelleAendern.Name = "tsbtnKostenstelleAendern";
            this.tsbtnKostenstelleAendern.Click += new System.EventHandler(this.KostenstelleÄndernToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsbtnKostenstelleLoeschen
            // 
            resources.ApplyResources(this.tsbtnKostenstelleLoeschen, "tsbtnKostenstelleLoeschen");
            this.tsbtnKostenstelleLoeschen.Image = ZenraVo.Properties.Resources.delete;
            this.tsbtnKostenstelleLoeschen.Name = "tsbtnKostenstelleLoeschen";
            this.tsbtnKostenstelleLoeschen.Click += new System.EventHandler(this.KstLöschenToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tslblKostenstelleSuchen
            // 
            this.tslblKostenstelleSuchen.Name = "tslblKostenstelleSuchen";
            resources.ApplyResources(this.tslblKostenstelleSuchen, "tslblKostenstelleSuchen");
            // 
            // tstxtSuchen
            // 
            this.tstxtSuchen.Name = "tstxtSuchen";
            resources.ApplyResources(this.tstxtSuchen, "tstxtSuchen");
            this.tstxtSuchen.TextChanged += new System.EventHandler(this.tstxtSuchen_TextChanged);
            // 
            // tspKostenstellenGruende
            // 
            this.tspKostenstellenGruende.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tspKostenstellenGruende.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbGruendeAnlegen,
            this.toolStripSeparator4,
            this.tsbGruendeLoeschen});
            resources.ApplyResources(this.tspKostenstellenGruende, "tspKostenstellenGruende");
            this.tspKostenstellenGruende.Name = "tspKostenstellenGruende";
            // 
            // tsbGruendeAnlegen
            // 
            this.tsbGruendeAnlegen.Image = ZenraVo.Properties.Resources.dynlistezuweisung_neu;
            resources.ApplyResources(this.tsbGruendeAnlegen, "tsbGruendeAnlegen");
            this.tsbGruendeAnlegen.Name = "tsbGruendeAnlegen";
            this.tsbGruendeAnlegen.Click += new System.EventHandler(this.tsbGruendeAnlegen_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // tsbGruendeLoeschen
            // 
            resources.ApplyResources(this.tsbGruendeLoeschen, "tsbGruendeLoeschen");
            this.tsbGruendeLoeschen.Image = ZenraVo.Properties.Resources.dynlistezuweisung_aufheben;
            this.tsbGruendeLoeschen.Name = "tsbGruendeLoeschen";
            this.tsbGruendeLoeschen.Click += new System.EventHandler(this.tsbGruendeLoeschen_Click);
            // 
            // splitter1
            // 
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // lvGruende
            // 
            this.lvGruende.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lvGruende.ContextMenuStrip = this.cmGrund;
            resources.ApplyResources(this.lvGruende, "lvGruende");
            this.lvGruende.FullRowSelect = true;
            this.lvGruende.Name = "lvGruende";
            this.lvGruende.UseCompatibleStateImageBehavior = false;
            this.lvGruende.View = System.Windows.Forms.View.Details;
            this.lvGruende.SelectedIndexChanged += new System.EventHandler(this.lvGruende_SelectedIndexChanged);
            // 
            // cmGrund
            // 
            this.cmGrund.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.barcodeDruckenGrundToolStripMenuItem1});
            this.cmGrund.Name = "cmGrund";
            resources.ApplyResources(this.cmGrund, "cmGrund");
            this.cmGrund.Opening += new System.ComponentModel.CancelEventHandler(this.cmGrund_Opening);
            // 
            // barcodeDruckenGrundToolStripMenuItem1
            // 
            this.barcodeDruckenGrundToolStripMenuItem1.Image = ZenraVo.Properties.Resources.barcode;
            this.barcodeDruckenGrundToolStripMenuItem1.Name = "barcodeDruckenGrundToolStripMenuItem1";
            resources.ApplyResources(this.barcodeDruckenGrundToolStripMenuItem1, "barcodeDruckenGrundToolStripMenuItem1");
            this.barcodeDruckenGrundToolStripMenuItem1.Click += new System.EventHandler(this.barcodeDruckenGrundToolStripMenuItem1_Click);
            // 
            // elnoNoListView1
            // 
            this.elnoNoListView1.ContextMenuStrip = this.cmKostenstelle;
            resources.ApplyResources(this.elnoNoListView1, "elnoNoListView1");
            this.elnoNoListView1.FullRowSelect = true;
            this.elnoNoListView1.MultiSelect = false;
            this.elnoNoListView1.Name = "elnoNoListView1";
            this.elnoNoListView1.OwnerDraw = true;
            this.elnoNoListView1.UseCompatibleStateImageBehavior = false;
            this.elnoNoListView1.View = System.Windows.Forms.View.Details;
            this.elnoNoListView1.SelectedIndexChanged += new System.EventHandler(this.elnoNoListView1_SelectedIndexChanged);
            this.elnoNoListView1.Enter += new System.EventHandler(this.elnoNoListView1_Enter);
            this.elnoNoListView1.Leave += new System.EventHandler(this.elnoNoListView1_Leave);
            this.elnoNoListView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.elnoNoListView1_MouseDoubleClick);
            this.elnoNoListView1.Resize += new System.EventHandler(this.elnoNoListView1_Resize);
            // 
            // KostenstellenVerwaltung
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvGruende);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.elnoNoListView1);
            this.Controls.Add(this.tspKostenstellenGruende);
            this.Controls.Add(this.tspKostellen);
            this.Name = "KostenstellenVerwaltung";
            this.cmKostenstelle.ResumeLayout(false);
            this.tspKostellen.ResumeLayout(false);
            this.tspKostellen.PerformLayout();
            this.tspKostenstellenGruende.ResumeLayout(false);
            this.tspKostenstellenGruende.PerformLayout();
            this.cmGrund.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ContextMenuStrip cmKostenstelle;
        private System.Windows.Forms.ToolStripMenuItem neueKostenstelleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kostenstelleÄndernToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kostenstelleLöschenToolStripMenuItem;
        private ZenraVo.CTR.ElnoNoListView elnoNoListView1;
        private System.Windows.Forms.ToolStrip tspKostellen;
        private System.Windows.Forms.ToolStripButton tsbtnNeueKostenstelle;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnKostenstelleAendern;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbtnKostenstelleLoeschen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel tslblKostenstelleSuchen;
        private System.Windows.Forms.ToolStripTextBox tstxtSuchen;
        private System.Windows.Forms.ToolStripMenuItem barcodeDruckenToolStripMenuItem;
        private System.Windows.Forms.ToolStrip tspKostenstellenGruende;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton tsbGruendeLoeschen;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ToolStripButton tsbGruendeAnlegen;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ListView lvGruende;
        private System.Windows.Forms.ContextMenuStrip cmGrund;
        private System.Windows.Forms.ToolStripMenuItem barcodeDruckenGrundToolStripMenuItem1;
    }
}
