namespace ZenraVo.Forms.Verwaltung2.Standorte
{
    partial class StandortVerwaltung
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            disposeEventHandler();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StandortVerwaltung));
            this.cmStandorte = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.neuerStandortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.standortÄndernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.standortLöschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aktivToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aktivKinderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.barcodeDruckToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripStandorte = new System.Windows.Forms.ToolStrip();
            this.tsbtnNeuerHauptStandort = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnNeuerStandort = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnStandortAendern = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnStandortLoeschen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tslblBenutzerSuchen = new System.Windows.Forms.ToolStripLabel();
            this.tstxtSuchen = new System.Windows.Forms.ToolStripTextBox();
            this.tsbtn_barcodeDruck = new System.Windows.Forms.ToolStripButton();
            this.tsbtnBarcodesDrucken = new System.Windows.Forms.ToolStripButton();
            this.tsbtnAktualisieren = new System.Windows.Forms.ToolStripButton();
            this.toolStripSTAttribute = new System.Windows.Forms.ToolStrip();
            this.tsbtn_Attributhinzu = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtn_AttributEntfernen = new System.Windows.Forms.ToolStripButton();
            this.lvStandortDefinitionen = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.standortAnlegenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.soTree1 = new ZenraVo.CTR.SOTree();
            this.cmStandorte.SuspendLayout();
            this.toolStripStandorte.SuspendLayout();
            this.toolStripSTAttribute.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmStandorte
            // 
            this.cmStandorte.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmStandorte.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.standortAnlegenToolStripMenuItem,
            this.neuerStandortToolStripMenuItem,
            this.standortÄndernToolStripMenuItem,
            this.standortLöschenToolStripMenuItem,
            this.aktivToolStripMenuItem,
            this.aktivKinderToolStripMenuItem,
            this.barcodeDruckToolStripMenuItem});
            this.cmStandorte.Name = "contextMenuStrip1";
            resources.ApplyResources(this.cmStandorte, "cmStandorte");
            this.cmStandorte.Opening += new System.ComponentModel.CancelEventHandler(this.cmStandorte_Opening);
            this.cmStandorte.Opened += new System.EventHandler(this.contextMenuStrip1_Opened);
            // 
            // neuerStandortToolStripMenuItem
            // 
            this.neuerStandortToolStripMenuItem.Image = global::ZenraVo.Properties.Resources.add;
            this.neuerStandortToolStripMenuItem.Name = "neuerStandortToolStripMenuItem";
            resources.ApplyResources(this.neuerStandortToolStripMenuItem, "neuerStandortToolStripMenuItem");
            this.neuerStandortToolStripMenuItem.Click += new System.EventHandler(this.neuerStandortToolStripMenuItem_Click);
            // 
            // standortÄndernToolStripMenuItem
            // 
            this.standortÄndernToolStripMenuItem.Image = global::ZenraVo.Properties.Resources.edit;
            this.standortÄndernToolStripMenuItem.Name = "standortÄndernToolStripMenuItem";
            resources.ApplyResources(this.standortÄndernToolStripMenuItem, "standortÄndernToolStripMenuItem");
            this.standortÄndernToolStripMenuItem.Click += new System.EventHandler(this.standortÄndernToolStripMenuItem_Click);
            // 
            // standortLöschenToolStripMenuItem
            // 
            this.standortLöschenToolStripMenuItem.Image = global::ZenraVo.Properties.Resources.delete;
            this.standortLöschenToolStripMenuItem.Name = "standortLöschenToolStripMenuItem";
            resources.ApplyResources(this.standortLöschenToolStripMenuItem, "standortLöschenToolStripMenuItem");
            this.standortLöschenToolStripMenuItem.Click += new System.EventHandler(this.standortLöschenToolStripMenuItem_Click);
            // 
            // aktivToolStripMenuItem
            // 
            this.aktivToolStripMenuItem.Name = "aktivToolStripMenuItem";
            resources.ApplyResources(this.aktivToolStripMenuItem, "aktivToolStripMenuItem");
            this.aktivToolStripMenuItem.Click += new System.EventHandler(this.aktivToolStripMenuItem_Click);
            // 
            // aktivKinderToolStripMenuItem
            // 
            this.aktivKinderToolStripMenuItem.Name = "aktivKinderToolStripMenuItem";
            resources.ApplyResources(this.aktivKinderToolStripMenuItem, "aktivKinderToolStripMenuItem");
            this.aktivKinderToolStripMenuItem.Click += new System.EventHandler(this.aktivKinderToolStripMenuItem_Click);
            // 
            // barcodeDruckToolStripMenuItem
            // 
            this.barcodeDruckToolStripMenuItem.Image = global::ZenraVo.Properties.Resources.barcode;
            this.barcodeDruckToolStripMenuItem.Name = "barcodeDruckToolStripMenuItem";
            resources.ApplyResources(this.barcodeDruckToolStripMenuItem, "barcodeDruckToolStripMenuItem");
            this.barcodeDruckToolStripMenuItem.Click += new System.EventHandler(this.tsbtn_barcodeDruck_Click);
            // 
            // toolStripStandorte
            // 
            this.toolStripStandorte.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripStandorte.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNeuerHauptStandort,
            this.toolStripSeparator5,
            this.tsbtnNeuerStandort,
            this.toolStripSeparator1,
            this.tsbtnStandortAendern,
            this.toolStripSeparator2,
            this.tsbtnStandortLoeschen,
            this.toolStripSeparator4,
            this.tslblBenutzerSuchen,
            this.tstxtSuchen,
            this.tsbtn_barcodeDruck,
            this.tsbtnBarcodesDrucken,
            this.tsbtnAktualisieren});
            resources.ApplyResources(this.toolStripStandorte, "toolStripStandorte");
            this.toolStripStandorte.Name = "toolStripStandorte";
            // 
            // tsbtnNeuerHauptStandort
            // 
            this.tsbtnNeuerHauptStandort.Image = global::ZenraVo.Properties.Resources.add;
            resources.ApplyResources(this.tsbtnNeuerHauptStandort, "tsbtnNeuerHauptStandort");
            this.tsbtnNeuerHauptStandort.Name = "tsbtnNeuerHauptStandort";
            this.tsbtnNeuerHauptStandort.Click += new System.EventHandler(this.neuerHauptstandortToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // tsbtnNeuerStandort
            // 
            resources.ApplyResources(this.tsbtnNeuerStandort, "tsbtnNeuerStandort");
            this.tsbtnNeuerStandort.Image = global::ZenraVo.Properties.Resources.add;
            this.tsbtnNeuerStandort.Name = "tsbtnNeuerStandort";
            this.tsbtnNeuerStandort.Click += new System.EventHandler(this.neuerStandortToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbtnStandortAendern
            // 
            resources.ApplyResources(this.tsbtnStandortAendern, "tsbtnStandortAendern");
            this.tsbtnStandortAendern.Image = global::ZenraVo.Properties.Resources.edit;
            this.tsbtnStandortAendern.Name = "tsbtnStandortAendern";
            this.tsbtnStandortAendern.Click += new System.EventHandler(this.standortÄndernToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsbtnStandortLoeschen
            // 
            resources.ApplyResources(this.tsbtnStandortLoeschen, "tsbtnStandortLoeschen");
            this.tsbtnStandortLoeschen.Image = global::ZenraVo.Properties.Resources.dynlistezuweisung_aufheben;
            this.tsbtnStandortLoeschen.Name = "tsbtnStandortLoeschen";
            this.tsbtnStandortLoeschen.Click += new System.EventHandler(this.tsbtnStandortLoeschen_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // tslblBenutzerSuchen
            // 
            this.tslblBenutzerSuchen.Name = "tslblBenutzerSuchen";
            resources.ApplyResources(this.tslblBenutzerSuchen, "tslblBenutzerSuchen");
            // 
            // tstxtSuchen
            // 
            this.tstxtSuchen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tstxtSuchen.Name = "tstxtSuchen";
            resources.ApplyResources(this.tstxtSuchen, "tstxtSuchen");
            this.tstxtSuchen.TextChanged += new System.EventHandler(this.tstxtSuchen_TextChanged);
            // 
            // tsbtn_barcodeDruck
            // 
            this.tsbtn_barcodeDruck.Image = global::ZenraVo.Properties.Resources.barcode;
            resources.ApplyResources(this.tsbtn_barcodeDruck, "tsbtn_barcodeDruck");
            this.tsbtn_barcodeDruck.Name = "tsbtn_barcodeDruck";
            this.tsbtn_barcodeDruck.Click += new System.EventHandler(this.tsbtn_barcodeDruck_Click);
            // 
            // tsbtnBarcodesDrucken
            // 
            this.tsbtnBarcodesDrucken.Image = global::ZenraVo.Properties.Resources.barcode;
            resources.ApplyResources(this.tsbtnBarcodesDrucken, "tsbtnBarcodesDrucken");
            this.tsbtnBarcodesDrucken.Name = "tsbtnBarcodesDrucken";
            this.tsbtnBarcodesDrucken.Click += new System.EventHandler(this.tsbtnBarcodesDrucken_Click);
            // 
            // tsbtnAktualisieren
            // 
            this.tsbtnAktualisieren.Image = global::ZenraVo.Properties.Resources.arrow_refresh;
            this.tsbtnAktualisieren.Name = "tsbtnAktualisieren";
            resources.ApplyResources(this.tsbtnAktualisieren, "tsbtnAktualisieren");
            this.tsbtnAktualisieren.Click += new System.EventHandler(this.tsbtnAktualisieren_Click);
            // 
            // toolStripSTAttribute
            // 
            this.toolStripSTAttribute.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripSTAttribute.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtn_Attributhinzu,
            this.toolStripSeparator3,
            this.tsbtn_AttributEntfernen});
            resources.ApplyResources(this.toolStripSTAttribute, "toolStripSTAttribute");
            this.toolStripSTAttribute.Name = "toolStripSTAttribute";
            // 
            // tsbtn_Attributhinzu
            // 
            this.tsbtn_Attributhinzu.Image = global::ZenraVo.Properties.Resources.attributzuweisung_neu;
            resources.ApplyResources(this.tsbtn_Attributhinzu, "tsbtn_Attributhinzu");
            this.tsbtn_Attributhinzu.Name = "tsbtn_Attributhinzu";
            this.tsbtn_Attributhinzu.Click += new System.EventHandler(this.tsbtn_Attributhinzu_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tsbtn_AttributEntfernen
            // 
            this.tsbtn_AttributEntfernen.Image = global::ZenraVo.Properties.Resources.attributzuweisung_aufheben;
            resources.ApplyResources(this.tsbtn_AttributEntfernen, "tsbtn_AttributEntfernen");
            this.tsbtn_AttributEntfernen.Name = "tsbtn_AttributEntfernen";
            this.tsbtn_AttributEntfernen.Click += new System.EventHandler(this.tsbtn_AttributEntfernen_Click);
            // 
            // lvStandortDefinitionen
            // 
            this.lvStandortDefinitionen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            resources.ApplyResources(this.lvStandortDefinitionen, "lvStandortDefinitionen");
            this.lvStandortDefinitionen.HideSelection = false;
            this.lvStandortDefinitionen.Name = "lvStandortDefinitionen";
            this.lvStandortDefinitionen.UseCompatibleStateImageBehavior = false;
            this.lvStandortDefinitionen.View = System.Windows.Forms.View.Details;
            this.lvStandortDefinitionen.SelectedIndexChanged += new System.EventHandler(this.lvStandortDefinitionen_SelectedIndexChanged);
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.soTree1);
            this.splitContainer1.Panel2Collapsed = true;
            // 
            // standortAnlegenToolStripMenuItem
            // 
            this.standortAnlegenToolStripMenuItem.Image = global::ZenraVo.Properties.Resources.add;
            this.standortAnlegenToolStripMenuItem.Name = "standortAnlegenToolStripMenuItem";
            resources.ApplyResources(this.standortAnlegenToolStripMenuItem, "standortAnlegenToolStripMenuItem");
            this.standortAnlegenToolStripMenuItem.Click += new System.EventHandler(this.standortAnlegenToolStripMenuItem_Click);
            // 
            // soTree1
            // 
            this.soTree1.AllowDrop = true;
            this.soTree1.ContextMenuStrip = this.cmStandorte;
            resources.ApplyResources(this.soTree1, "soTree1");
            this.soTree1.HideSelection = false;
            this.soTree1.IgnoreRights = true;
            this.soTree1.MultiSelect = true;
            this.soTree1.Name = "soTree1";
            this.soTree1.SelectedNodes = ((System.Collections.Generic.List<System.Windows.Forms.TreeNode>)(resources.GetObject("soTree1.SelectedNodes")));
            this.soTree1.SelectedStandort = null;
            this.soTree1.ShowContainer = false;
            this.soTree1.ShowNodeToolTips = true;
            this.soTree1.Sorted = true;
            this.soTree1.Standorte = null;
            this.soTree1.UserRights = null;
            this.soTree1.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.soTree1_ItemDrag);
            this.soTree1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.soTree1_AfterSelect);
            this.soTree1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.soTree1_NodeMouseClick);
            this.soTree1.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.soTree1_NodeMouseDoubleClick);
            this.soTree1.DragDrop += new System.Windows.Forms.DragEventHandler(this.soTree1_DragDrop);
            this.soTree1.DragEnter += new System.Windows.Forms.DragEventHandler(this.soTree1_DragEnter);
            this.soTree1.DragOver += new System.Windows.Forms.DragEventHandler(this.soTree1_DragOver);
            this.soTree1.DragLeave += new System.EventHandler(this.soTree1_DragLeave);
            // 
            // StandortVerwaltung
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.lvStandortDefinitionen);
            this.Controls.Add(this.toolStripStandorte);
            this.Controls.Add(this.toolStripSTAttribute);
            this.Name = "StandortVerwaltung";
            this.cmStandorte.ResumeLayout(false);
            this.toolStripStandorte.ResumeLayout(false);
            this.toolStripStandorte.PerformLayout();
            this.toolStripSTAttribute.ResumeLayout(false);
            this.toolStripSTAttribute.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip cmStandorte;
        private System.Windows.Forms.ToolStripMenuItem neuerStandortToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem standortÄndernToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem standortLöschenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aktivToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStripStandorte;
        private System.Windows.Forms.ToolStripButton tsbtnNeuerStandort;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnStandortAendern;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbtnStandortLoeschen;
        private System.Windows.Forms.ToolStripLabel tslblBenutzerSuchen;
        private System.Windows.Forms.ToolStripTextBox tstxtSuchen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton tsbtnNeuerHauptStandort;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem aktivKinderToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton tsbtn_barcodeDruck;
        private System.Windows.Forms.ToolStrip toolStripSTAttribute;
        private System.Windows.Forms.ToolStripButton tsbtn_Attributhinzu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbtn_AttributEntfernen;
        private System.Windows.Forms.ListView lvStandortDefinitionen;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private ZenraVo.CTR.SOTree soTree1;
        private System.Windows.Forms.ToolStripMenuItem barcodeDruckToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton tsbtnAktualisieren;
        private System.Windows.Forms.ToolStripButton tsbtnBarcodesDrucken;
        private System.Windows.Forms.ToolStripMenuItem standortAnlegenToolStripMenuItem;
    }
}
