namespace ZenraVo.Forms.Verwaltung2.Standorte
{
    partial class StandortDefinitionenVerwaltung
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen.</param>
        protected override void Dispose(bool disposing)
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StandortDefinitionenVerwaltung));
            this.toolStripBenutzer = new System.Windows.Forms.ToolStrip();
            this.tsbtnNeueStandortDefinition = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnStandortDefenitionAendern = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnDefinitionLöschen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnStandortLoeschen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tslblBenutzerSuchen = new System.Windows.Forms.ToolStripLabel();
            this.tstxtSuchen = new System.Windows.Forms.ToolStripTextBox();
            this.tvStandortDefinitionsebenen = new ZenraVo.CTR.SDTree.SDTree();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsMnNeueStandortdefinition = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMnStanddortdefinitionaendern = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMnStandortebeneLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lvStandortDefinitionen = new System.Windows.Forms.ListView();
            this.chStandortdefinition = new System.Windows.Forms.ColumnHeader();
            this.cmsStandort = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmStandortdefinitionAnlegen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmStandortDefinitionBearbeiten = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmStandortLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripBenutzer.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.cmsStandort.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripBenutzer
            // 
            this.toolStripBenutzer.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripBenutzer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNeueStandortDefinition,
            this.toolStripSeparator1,
            this.tsbtnStandortDefenitionAendern,
            this.toolStripSeparator2,
            this.tsbtnDefinitionLöschen,
            this.toolStripSeparator4,
            this.tsbtnStandortLoeschen,
            this.toolStripSeparator3,
            this.tslblBenutzerSuchen,
            this.tstxtSuchen});
            resources.ApplyResources(this.toolStripBenutzer, "toolStripBenutzer");
            this.toolStripBenutzer.Name = "toolStripBenutzer";
            // 
            // tsbtnNeueStandortDefinition
            // 
            this.tsbtnNeueStandortDefinition.Image = global::ZenraVo.Properties.Resources.add;
            resources.ApplyResources(this.tsbtnNeueStandortDefinition, "tsbtnNeueStandortDefinition");
            this.tsbtnNeueStandortDefinition.Name = "tsbtnNeueStandortDefinition";
            this.tsbtnNeueStandortDefinition.Click += new System.EventHandler(this.tsbtnNeueStandortDefinition_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbtnStandortDefenitionAendern
            // 
            resources.ApplyResources(this.tsbtnStandortDefenitionAendern, "tsbtnStandortDefenitionAendern");
            this.tsbtnStandortDefenitionAendern.Image = global::ZenraVo.Properties.Resources.edit;
            this.tsbtnStandortDefenitionAendern.Name = "tsbtnStandortDefenitionAendern";
            this.tsbtnStandortDefenitionAendern.Click += new System.EventHandler(this.tsbtnStandortDefenitionAendern_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsbtnDefinitionLöschen
            // 
            resources.ApplyResources(this.tsbtnDefinitionLöschen, "tsbtnDefinitionLöschen");
            this.tsbtnDefinitionLöschen.Image = global::ZenraVo.Properties.Resources.delete;
            this.tsbtnDefinitionLöschen.Name = "tsbtnDefinitionLöschen";
            this.tsbtnDefinitionLöschen.Click += new System.EventHandler(this.tsbtnDefinitionLöschen_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // tsbtnStandortLoeschen
            // 
            resources.ApplyResources(this.tsbtnStandortLoeschen, "tsbtnStandortLoeschen");
            this.tsbtnStandortLoeschen.Image = global::ZenraVo.Properties.Resources.delete;
            this.tsbtnStandortLoeschen.Name = "tsbtnStandortLoeschen";
            this.tsbtnStandortLoeschen.Click += new System.EventHandler(this.tsbtnStandortLoeschen_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tslblBenutzerSuchen
            // 
            this.tslblBenutzerSuchen.Name = "tslblBenutzerSuchen";
            resources.ApplyResources(this.tslblBenutzerSuchen, "tslblBenutzerSuchen");
            // 
            // tstxtSuchen
            // 
            this.tstxtSuchen.Name = "tstxtSuchen";
            resources.ApplyResources(this.tstxtSuchen, "tstxtSuchen");
            this.tstxtSuchen.TextChanged += new System.EventHandler(this.tstxtSuchen_TextChanged);
            // 
            // tvStandortDefinitionsebenen
            // 
            this.tvStandortDefinitionsebenen.ColorSelection = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.tvStandortDefinitionsebenen.ContextMenuStrip = this.contextMenuStrip1;
            resources.ApplyResources(this.tvStandortDefinitionsebenen, "tvStandortDefinitionsebenen");
            this.tvStandortDefinitionsebenen.HideSelection = false;
            this.tvStandortDefinitionsebenen.Name = "tvStandortDefinitionsebenen";
            this.tvStandortDefinitionsebenen.StandortDefinition = null;
            this.tvStandortDefinitionsebenen.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvStandortDefinitionsebenen_AfterSelect);
            this.tvStandortDefinitionsebenen.DoubleClick += new System.EventHandler(this.tvStandortDefinitionsebenen_DoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMnNeueStandortdefinition,
            this.tsMnStanddortdefinitionaendern,
            this.tsMnStandortebeneLoeschen});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // tsMnNeueStandortdefinition
            // 
            this.tsMnNeueStandortdefinition.Name = "tsMnNeueStandortdefinition";
            resources.ApplyResources(this.tsMnNeueStandortdefinition, "tsMnNeueStandortdefinition");
            this.tsMnNeueStandortdefinition.Click += new System.EventHandler(this.tsMnNeueStandortdefinition_Click);
            // 
            // tsMnStanddortdefinitionaendern
            // 
            this.tsMnStanddortdefinitionaendern.Name = "tsMnStanddortdefinitionaendern";
            resources.ApplyResources(this.tsMnStanddortdefinitionaendern, "tsMnStanddortdefinitionaendern");
            this.tsMnStanddortdefinitionaendern.Click += new System.EventHandler(this.tsMnStanddortdefinitionaendern_Click);
            // 
            // tsMnStandortebeneLoeschen
            // 
            this.tsMnStandortebeneLoeschen.Name = "tsMnStandortebeneLoeschen";
            resources.ApplyResources(this.tsMnStandortebeneLoeschen, "tsMnStandortebeneLoeschen");
            this.tsMnStandortebeneLoeschen.Click += new System.EventHandler(this.tsMnStandortebeneLoeschen_Click);
            // 
            // splitter1
            // 
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tvStandortDefinitionsebenen);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            // 
            // lvStandortDefinitionen
            // 
            this.lvStandortDefinitionen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chStandortdefinition});
            this.lvStandortDefinitionen.ContextMenuStrip = this.cmsStandort;
            resources.ApplyResources(this.lvStandortDefinitionen, "lvStandortDefinitionen");
            this.lvStandortDefinitionen.MultiSelect = false;
            this.lvStandortDefinitionen.Name = "lvStandortDefinitionen";
            this.lvStandortDefinitionen.UseCompatibleStateImageBehavior = false;
            this.lvStandortDefinitionen.View = System.Windows.Forms.View.Details;
            this.lvStandortDefinitionen.SelectedIndexChanged += new System.EventHandler(this.lvStandortDefinitionen_SelectedIndexChanged);
            // 
            // chStandortdefinition
            // 
            resources.ApplyResources(this.chStandortdefinition, "chStandortdefinition");
            // 
            // cmsStandort
            // 
            this.cmsStandort.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmStandortdefinitionAnlegen,
            this.tsmStandortDefinitionBearbeiten,
            this.tsmStandortLoeschen});
            this.cmsStandort.Name = "contextMenuStrip1";
            resources.ApplyResources(this.cmsStandort, "cmsStandort");
            this.cmsStandort.Opening += new System.ComponentModel.CancelEventHandler(this.cmsStandort_Opening);
            // 
            // tsmStandortdefinitionAnlegen
            // 
            this.tsmStandortdefinitionAnlegen.Image = global::ZenraVo.Properties.Resources.add;
            this.tsmStandortdefinitionAnlegen.Name = "tsmStandortdefinitionAnlegen";
            resources.ApplyResources(this.tsmStandortdefinitionAnlegen, "tsmStandortdefinitionAnlegen");
            this.tsmStandortdefinitionAnlegen.Click += new System.EventHandler(this.tsmStandortdefinitionAnlegen_Click);
            // 
            // tsmStandortDefinitionBearbeiten
            // 
            this.tsmStandortDefinitionBearbeiten.Image = global::ZenraVo.Properties.Resources.edit;
            this.tsmStandortDefinitionBearbeiten.Name = "tsmStandortDefinitionBearbeiten";
            resources.ApplyResources(this.tsmStandortDefinitionBearbeiten, "tsmStandortDefinitionBearbeiten");
            this.tsmStandortDefinitionBearbeiten.Click += new System.EventHandler(this.tsmStandortDefinitionBearbeiten_Click);
            // 
            // tsmStandortLoeschen
            // 
            this.tsmStandortLoeschen.Image = global::ZenraVo.Properties.Resources.delete;
            this.tsmStandortLoeschen.Name = "tsmStandortLoeschen";
            resources.ApplyResources(this.tsmStandortLoeschen, "tsmStandortLoeschen");
            this.tsmStandortLoeschen.Click += new System.EventHandler(this.tsmStandortLoeschen_Click);
            // 
            // StandortDefinitionenVerwaltung
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.lvStandortDefinitionen);
            this.Controls.Add(this.toolStripBenutzer);
            this.Name = "StandortDefinitionenVerwaltung";
            this.toolStripBenutzer.ResumeLayout(false);
            this.toolStripBenutzer.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.cmsStandort.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStripBenutzer;
        private System.Windows.Forms.ToolStripButton tsbtnNeueStandortDefinition;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnStandortDefenitionAendern;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbtnStandortLoeschen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripLabel tslblBenutzerSuchen;
        private System.Windows.Forms.ToolStripTextBox tstxtSuchen;
        private ZenraVo.CTR.SDTree.SDTree tvStandortDefinitionsebenen;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsMnStandortebeneLoeschen;
        private System.Windows.Forms.ToolStripMenuItem tsMnNeueStandortdefinition;
        private System.Windows.Forms.ToolStripMenuItem tsMnStanddortdefinitionaendern;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ToolStripButton tsbtnDefinitionLöschen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ListView lvStandortDefinitionen;
        private System.Windows.Forms.ContextMenuStrip cmsStandort;
        private System.Windows.Forms.ToolStripMenuItem tsmStandortdefinitionAnlegen;
        private System.Windows.Forms.ToolStripMenuItem tsmStandortDefinitionBearbeiten;
        private System.Windows.Forms.ToolStripMenuItem tsmStandortLoeschen;
        private System.Windows.Forms.ColumnHeader chStandortdefinition;
    }
}
