namespace ZenraVo.Forms.Verwaltung2.Warengruppen
{
    partial class WarengruppenVerwaltungMasken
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WarengruppenVerwaltungMasken));
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.neuesFeldErstellenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lvMasken = new System.Windows.Forms.ListView();
            this.inventarDetails1 = new ZenraVo.Forms.Details.Controls.InventarDetails();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStripMasken = new System.Windows.Forms.ToolStrip();
            this.tslblWarengruppenName = new System.Windows.Forms.ToolStripLabel();
            this.toolStripFelder = new System.Windows.Forms.ToolStrip();
            this.tsBtnZurueck = new System.Windows.Forms.ToolStripButton();
            this.tsbtnVor = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.lvFelder = new ZenraVo.CTR.ElnoNoListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.toolStripMasken.SuspendLayout();
            this.toolStripFelder.SuspendLayout();
            this.SuspendLayout();
            // 
            // columnHeader5
            // 
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            // 
            // columnHeader6
            // 
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            // 
            // neuesFeldErstellenToolStripMenuItem
            // 
            this.neuesFeldErstellenToolStripMenuItem.Name = "neuesFeldErstellenToolStripMenuItem";
            resources.ApplyResources(this.neuesFeldErstellenToolStripMenuItem, "neuesFeldErstellenToolStripMenuItem");
            // 
            // lvMasken
            // 
            this.lvMasken.AllowDrop = true;
            resources.ApplyResources(this.lvMasken, "lvMasken");
            this.lvMasken.MultiSelect = false;
            this.lvMasken.Name = "lvMasken";
            this.lvMasken.UseCompatibleStateImageBehavior = false;
            this.lvMasken.SelectedIndexChanged += new System.EventHandler(this.lvMasken_SelectedIndexChanged);
            this.lvMasken.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvMasken_DragDrop);
            this.lvMasken.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvMasken_DragEnter);
            this.lvMasken.DragLeave += new System.EventHandler(this.lvMasken_DragLeave);
            this.lvMasken.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lvMasken_ItemDrag);
            this.lvMasken.DragOver += new System.Windows.Forms.DragEventHandler(this.lvMasken_DragOver);
            // 
            // splitter1
            // 
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // splitter2
            // 
            resources.ApplyResources(this.splitter2, "splitter2");
            this.splitter2.Name = "splitter2";
            this.splitter2.TabStop = false;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.panel1.Controls.Add(this.inventarDetails1);
            // 
            // inventarDetails1
            // 
            this.inventarDetails1.AutoScroll = true;
            this.inventarDetails1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inventarDetails1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.inventarDetails1.Location = new System.Drawing.Point(0, 0);
            this.inventarDetails1.MinimumSize = new System.Drawing.Size(400, 100);
            this.inventarDetails1.Name = "inventarDetails1";
            this.inventarDetails1.Size = new System.Drawing.Size(487, 202);
            this.inventarDetails1.TabIndex = 0;
            // 
            // toolStripMasken
            // 
            this.toolStripMasken.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripMasken.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslblWarengruppenName});
            resources.ApplyResources(this.toolStripMasken, "toolStripMasken");
            this.toolStripMasken.Name = "toolStripMasken";
            // 
            // tslblWarengruppenName
            // 
            this.tslblWarengruppenName.Name = "tslblWarengruppenName";
            resources.ApplyResources(this.tslblWarengruppenName, "tslblWarengruppenName");
            // 
            // toolStripFelder
            // 
            this.toolStripFelder.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripFelder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnZurueck,
            this.tsbtnVor,
            this.toolStripButton1});
            resources.ApplyResources(this.toolStripFelder, "toolStripFelder");
            this.toolStripFelder.Name = "toolStripFelder";
            // 
            // tsBtnZurueck
            // 
            this.tsBtnZurueck.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tsBtnZurueck, "tsBtnZurueck");
            this.tsBtnZurueck.Name = "tsBtnZurueck";
            this.tsBtnZurueck.Click += new System.EventHandler(this.tsBtnZurueck_Click);
            // 
            // tsbtnVor
            // 
            this.tsbtnVor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tsbtnVor, "tsbtnVor");
            this.tsbtnVor.Name = "tsbtnVor";
            this.tsbtnVor.Click += new System.EventHandler(this.tsbtnVor_Click);
            // 
            // toolStripButton1
            // 
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // lvFelder
            // 
            this.lvFelder.AllowDrop = true;
            this.lvFelder.BackColor = System.Drawing.SystemColors.Window;
            this.lvFelder.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader4});
            resources.ApplyResources(this.lvFelder, "lvFelder");
            this.lvFelder.FullRowSelect = true;
            this.lvFelder.MultiSelect = false;
            this.lvFelder.Name = "lvFelder";
            this.lvFelder.OwnerDraw = true;
            this.lvFelder.UseCompatibleStateImageBehavior = false;
            this.lvFelder.View = System.Windows.Forms.View.Details;
            this.lvFelder.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvFelder_MouseDoubleClick);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // WarengruppenVerwaltungMasken
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitter2);
            this.Controls.Add(this.lvFelder);
            this.Controls.Add(this.toolStripFelder);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.lvMasken);
            this.Controls.Add(this.toolStripMasken);
            this.Name = "WarengruppenVerwaltungMasken";
            this.toolStripMasken.ResumeLayout(false);
            this.toolStripMasken.PerformLayout();
            this.toolStripFelder.ResumeLayout(false);
            this.toolStripFelder.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private ZenraVo.CTR.ElnoNoListView lvFelder;
        private System.Windows.Forms.ListView lvMasken;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private ZenraVo.Forms.Details.Controls.InventarDetails inventarDetails1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripMenuItem neuesFeldErstellenToolStripMenuItem;
        public System.Windows.Forms.ToolStrip toolStripMasken;
        public System.Windows.Forms.ToolStrip toolStripFelder;
        private System.Windows.Forms.ToolStripLabel tslblWarengruppenName;
        private System.Windows.Forms.ToolStripButton tsBtnZurueck;
        private System.Windows.Forms.ToolStripButton tsbtnVor;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
    }
}
