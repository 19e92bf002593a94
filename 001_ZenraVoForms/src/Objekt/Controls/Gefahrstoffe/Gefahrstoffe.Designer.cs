namespace ZenraVo.Forms.Objekt.Controls.Gefahrstoffe
{
    partial class Gefahrstoffe
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Gefahrstoffe));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBox1 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtn_einsatzrelevant = new System.Windows.Forms.ToolStripButton();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.cmStripGefahrstoffe = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.löschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.soTree1 = new ZenraVo.CTR.SOTree();
            this.cmStandorte = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cm_Item_Nur_Dieser_Standort = new System.Windows.Forms.ToolStripMenuItem();
            this.cm_item_auch_Kinderstandorte = new System.Windows.Forms.ToolStripMenuItem();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.toolTipGefaehrdung = new System.Windows.Forms.ToolTip(this.components);
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.pnlEinsatzrelevanteFelder = new System.Windows.Forms.Panel();
            this.lvEinsatzrelevanteGefahrst = new System.Windows.Forms.ListView();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.panel1 = new System.Windows.Forms.Panel();
            this.webBrowserEinsatzFelder = new System.Windows.Forms.WebBrowser();
            this.pnlPapierkorb = new System.Windows.Forms.Panel();
            this.splitter4 = new System.Windows.Forms.Splitter();
            this.pnl_header = new System.Windows.Forms.Panel();
            this.btnCloseBeziehungen = new System.Windows.Forms.Button();
            this.lblHeaderEinsatzrelevantefelder = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            this.cmStripGefahrstoffe.SuspendLayout();
            this.cmStandorte.SuspendLayout();
            this.pnlEinsatzrelevanteFelder.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnl_header.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripComboBox1,
            this.toolStripButton1,
            this.toolStripSeparator1,
            this.tsbtn_einsatzrelevant});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // toolStripComboBox1
            // 
            this.toolStripComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBox1.Items.AddRange(new object[] {
            resources.GetString("toolStripComboBox1.Items"),
            resources.GetString("toolStripComboBox1.Items1"),
            resources.GetString("toolStripComboBox1.Items2")});
            this.toolStripComboBox1.Name = "toolStripComboBox1";
            resources.ApplyResources(this.toolStripComboBox1, "toolStripComboBox1");
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::ZenraVo.Properties.Resources.add;
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbtn_einsatzrelevant
            // 
            this.tsbtn_einsatzrelevant.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtn_einsatzrelevant.Image = global::ZenraVo.Properties.Resources.f_bell;
            resources.ApplyResources(this.tsbtn_einsatzrelevant, "tsbtn_einsatzrelevant");
            this.tsbtn_einsatzrelevant.Name = "tsbtn_einsatzrelevant";
            this.tsbtn_einsatzrelevant.Click += new System.EventHandler(this.tsbtn_einsatzrelevant_Click);
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.listView1.ContextMenuStrip = this.cmStripGefahrstoffe;
            resources.ApplyResources(this.listView1, "listView1");
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listView1.LargeImageList = this.imageList1;
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.ShowItemToolTips = true;
            this.listView1.SmallImageList = this.imageList1;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            this.listView1.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listView1_ItemDrag);
            // 
            // columnHeader
            // 
            resources.ApplyResources(this.columnHeader, "columnHeader");
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // columnHeader5
            // 
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            // 
            // cmStripGefahrstoffe
            // 
            this.cmStripGefahrstoffe.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.löschenToolStripMenuItem});
            this.cmStripGefahrstoffe.Name = "cmStripGefahrstoffe";
            resources.ApplyResources(this.cmStripGefahrstoffe, "cmStripGefahrstoffe");
            // 
            // löschenToolStripMenuItem
            // 
            this.löschenToolStripMenuItem.Name = "löschenToolStripMenuItem";
            resources.ApplyResources(this.löschenToolStripMenuItem, "löschenToolStripMenuItem");
            this.löschenToolStripMenuItem.Click += new System.EventHandler(this.löschenToolStripMenuItem_Click);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            resources.ApplyResources(this.imageList1, "imageList1");
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // soTree1
            // 
            this.soTree1.AllowDrop = true;
            this.soTree1.ContextMenuStrip = this.cmStandorte;
            resources.ApplyResources(this.soTree1, "soTree1");
            this.soTree1.HideSelection = false;
            this.soTree1.IgnoreRights = false;
            this.soTree1.MultiSelect = false;
            this.soTree1.Name = "soTree1";
            this.soTree1.SelectedNodes = ((System.Collections.Generic.List<System.Windows.Forms.TreeNode>)(resources.GetObject("soTree1.SelectedNodes")));
            this.soTree1.SelectedStandort = null;
            this.soTree1.ShowContainer = true;
            this.soTree1.ShowNodeToolTips = true;
            this.soTree1.Sorted = true;
            this.soTree1.Standorte = null;
            this.soTree1.UserRights = null;
            this.soTree1.DragDrop += new System.Windows.Forms.DragEventHandler(this.soTree1_DragDrop);
            this.soTree1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.soTree1_AfterSelect);
            this.soTree1.DragEnter += new System.Windows.Forms.DragEventHandler(this.soTree1_DragEnter);
            this.soTree1.DragLeave += new System.EventHandler(this.soTree1_DragLeave);
            this.soTree1.DragOver += new System.Windows.Forms.DragEventHandler(this.soTree1_DragOver);
            // 
            // cmStandorte
            // 
            this.cmStandorte.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cm_Item_Nur_Dieser_Standort,
            this.cm_item_auch_Kinderstandorte});
            this.cmStandorte.Name = "cmStandorte";
            resources.ApplyResources(this.cmStandorte, "cmStandorte");
            this.cmStandorte.Opening += new System.ComponentModel.CancelEventHandler(this.cmStandorte_Opening);
            // 
            // cm_Item_Nur_Dieser_Standort
            // 
            this.cm_Item_Nur_Dieser_Standort.Name = "cm_Item_Nur_Dieser_Standort";
            resources.ApplyResources(this.cm_Item_Nur_Dieser_Standort, "cm_Item_Nur_Dieser_Standort");
            this.cm_Item_Nur_Dieser_Standort.Click += new System.EventHandler(this.cm_Item_Nur_Dieser_Standort_Click);
            // 
            // cm_item_auch_Kinderstandorte
            // 
            this.cm_item_auch_Kinderstandorte.Name = "cm_item_auch_Kinderstandorte";
            resources.ApplyResources(this.cm_item_auch_Kinderstandorte, "cm_item_auch_Kinderstandorte");
            this.cm_item_auch_Kinderstandorte.Click += new System.EventHandler(this.cm_item_auch_Kinderstandorte_Click);
            // 
            // splitter1
            // 
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // toolTipGefaehrdung
            // 
            this.toolTipGefaehrdung.AutomaticDelay = 100;
            this.toolTipGefaehrdung.AutoPopDelay = 1000;
            this.toolTipGefaehrdung.InitialDelay = 10;
            this.toolTipGefaehrdung.ReshowDelay = 20;
            this.toolTipGefaehrdung.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTipGefaehrdung.ToolTipTitle = "Hinweis";
            // 
            // splitter2
            // 
            this.splitter2.BackColor = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.splitter2, "splitter2");
            this.splitter2.Name = "splitter2";
            this.splitter2.TabStop = false;
            // 
            // pnlEinsatzrelevanteFelder
            // 
            resources.ApplyResources(this.pnlEinsatzrelevanteFelder, "pnlEinsatzrelevanteFelder");
            this.pnlEinsatzrelevanteFelder.BackColor = System.Drawing.Color.White;
            this.pnlEinsatzrelevanteFelder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlEinsatzrelevanteFelder.Controls.Add(this.lvEinsatzrelevanteGefahrst);
            this.pnlEinsatzrelevanteFelder.Controls.Add(this.splitter3);
            this.pnlEinsatzrelevanteFelder.Controls.Add(this.panel1);
            this.pnlEinsatzrelevanteFelder.Controls.Add(this.splitter4);
            this.pnlEinsatzrelevanteFelder.Controls.Add(this.pnl_header);
            this.pnlEinsatzrelevanteFelder.MinimumSize = new System.Drawing.Size(2, 100);
            this.pnlEinsatzrelevanteFelder.Name = "pnlEinsatzrelevanteFelder";
            // 
            // lvEinsatzrelevanteGefahrst
            // 
            this.lvEinsatzrelevanteGefahrst.AllowDrop = true;
            this.lvEinsatzrelevanteGefahrst.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lvEinsatzrelevanteGefahrst, "lvEinsatzrelevanteGefahrst");
            this.lvEinsatzrelevanteGefahrst.LargeImageList = this.imageList1;
            this.lvEinsatzrelevanteGefahrst.MultiSelect = false;
            this.lvEinsatzrelevanteGefahrst.Name = "lvEinsatzrelevanteGefahrst";
            this.lvEinsatzrelevanteGefahrst.SmallImageList = this.imageList1;
            this.lvEinsatzrelevanteGefahrst.UseCompatibleStateImageBehavior = false;
            this.lvEinsatzrelevanteGefahrst.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvEinsatzrelevanteGefahrst_DragDrop);
            this.lvEinsatzrelevanteGefahrst.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvEinsatzrelevanteGefahrst_DragEnter);
            this.lvEinsatzrelevanteGefahrst.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lvEinsatzrelevanteGefahrst_ItemDrag);
            this.lvEinsatzrelevanteGefahrst.DragOver += new System.Windows.Forms.DragEventHandler(this.lvEinsatzrelevanteGefahrst_DragOver);
            // 
            // splitter3
            // 
            resources.ApplyResources(this.splitter3, "splitter3");
            this.splitter3.Name = "splitter3";
            this.splitter3.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.webBrowserEinsatzFelder);
            this.panel1.Controls.Add(this.pnlPapierkorb);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.MinimumSize = new System.Drawing.Size(30, 30);
            this.panel1.Name = "panel1";
            // 
            // webBrowserEinsatzFelder
            // 
            resources.ApplyResources(this.webBrowserEinsatzFelder, "webBrowserEinsatzFelder");
            this.webBrowserEinsatzFelder.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserEinsatzFelder.Name = "webBrowserEinsatzFelder";
            // 
            // pnlPapierkorb
            // 
            this.pnlPapierkorb.AllowDrop = true;
            this.pnlPapierkorb.BackColor = System.Drawing.Color.LightGray;
            this.pnlPapierkorb.BackgroundImage = global::ZenraVo.Properties.Resources.GlobalDelete;
            resources.ApplyResources(this.pnlPapierkorb, "pnlPapierkorb");
            this.pnlPapierkorb.Name = "pnlPapierkorb";
            this.pnlPapierkorb.DragOver += new System.Windows.Forms.DragEventHandler(this.pnlPapierkorb_DragOver);
            this.pnlPapierkorb.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnlPapierkorb_DragDrop);
            this.pnlPapierkorb.DragEnter += new System.Windows.Forms.DragEventHandler(this.pnlPapierkorb_DragEnter);
            // 
            // splitter4
            // 
            resources.ApplyResources(this.splitter4, "splitter4");
            this.splitter4.Name = "splitter4";
            this.splitter4.TabStop = false;
            // 
            // pnl_header
            // 
            this.pnl_header.Controls.Add(this.btnCloseBeziehungen);
            this.pnl_header.Controls.Add(this.lblHeaderEinsatzrelevantefelder);
            resources.ApplyResources(this.pnl_header, "pnl_header");
            this.pnl_header.Name = "pnl_header";
            // 
            // btnCloseBeziehungen
            // 
            resources.ApplyResources(this.btnCloseBeziehungen, "btnCloseBeziehungen");
            this.btnCloseBeziehungen.FlatAppearance.BorderSize = 0;
            this.btnCloseBeziehungen.Name = "btnCloseBeziehungen";
            this.btnCloseBeziehungen.UseVisualStyleBackColor = true;
            this.btnCloseBeziehungen.Click += new System.EventHandler(this.tsbtn_einsatzrelevant_Click);
            // 
            // lblHeaderEinsatzrelevantefelder
            // 
            this.lblHeaderEinsatzrelevantefelder.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lblHeaderEinsatzrelevantefelder, "lblHeaderEinsatzrelevantefelder");
            this.lblHeaderEinsatzrelevantefelder.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblHeaderEinsatzrelevantefelder.Name = "lblHeaderEinsatzrelevantefelder";
            // 
            // Gefahrstoffe
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.splitter2);
            this.Controls.Add(this.pnlEinsatzrelevanteFelder);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.soTree1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "Gefahrstoffe";
            this.Load += new System.EventHandler(this.Gefahrstoffe_Load);
            this.SizeChanged += new System.EventHandler(this.Gefahrstoffe_SizeChanged);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.cmStripGefahrstoffe.ResumeLayout(false);
            this.cmStandorte.ResumeLayout(false);
            this.pnlEinsatzrelevanteFelder.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnl_header.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ImageList imageList1;
        private ZenraVo.CTR.SOTree soTree1;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ToolTip toolTipGefaehrdung;
        private System.Windows.Forms.ContextMenuStrip cmStripGefahrstoffe;
        private System.Windows.Forms.ToolStripMenuItem löschenToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader;
        private System.Windows.Forms.ContextMenuStrip cmStandorte;
        private System.Windows.Forms.ToolStripMenuItem cm_Item_Nur_Dieser_Standort;
        private System.Windows.Forms.ToolStripMenuItem cm_item_auch_Kinderstandorte;
        private System.Windows.Forms.ToolStripButton tsbtn_einsatzrelevant;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.Panel pnlEinsatzrelevanteFelder;
        private System.Windows.Forms.Splitter splitter3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.WebBrowser webBrowserEinsatzFelder;
        private System.Windows.Forms.Panel pnlPapierkorb;
        private System.Windows.Forms.Splitter splitter4;
        private System.Windows.Forms.Panel pnl_header;
        private System.Windows.Forms.Button btnCloseBeziehungen;
        private System.Windows.Forms.Label lblHeaderEinsatzrelevantefelder;
        private System.Windows.Forms.ListView lvEinsatzrelevanteGefahrst;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    }
}
