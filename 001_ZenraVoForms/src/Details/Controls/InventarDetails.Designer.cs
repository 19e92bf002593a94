namespace ZenraVo.Forms.Details.Controls
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    partial class InventarDetails
    {
        /// <summary>
        /// Diese Methode nicht mit dem Code-Editor ändern.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InventarDetails));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnSave = new System.Windows.Forms.ToolStripButton();
            this.tsbtnDelete = new System.Windows.Forms.ToolStripButton();
            this.tsbtn_Kopie = new System.Windows.Forms.ToolStripButton();
            this.tsbtn_Druck = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.serverberichteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.übergabeprotokolberichteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlStammdaten = new System.Windows.Forms.Panel();
            this.flowLayoutPanelStammdaten = new ZenraVo.CTR.b2FlowLayoutPanel();
            this.lblHeaderStammdaten = new System.Windows.Forms.Label();
            this.pnlZusatzfelder = new System.Windows.Forms.Panel();
            this.flowLayoutPanelZusatzfelder = new ZenraVo.CTR.b2FlowLayoutPanel();
            this.lblHeaderZusatzfelder = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.toolStrip1.SuspendLayout();
            this.pnlStammdaten.SuspendLayout();
            this.pnlZusatzfelder.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSave,
            this.tsbtnDelete,
            this.tsbtn_Kopie,
            this.tsbtn_Druck,
            this.toolStripDropDownButton1});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tsbtnSave
            // 
            resources.ApplyResources(this.tsbtnSave, "tsbtnSave");
            this.tsbtnSave.Image = global::ZenraVo.Properties.Resources.GlobalSave;
            this.tsbtnSave.Name = "tsbtnSave";
            this.tsbtnSave.Click += new System.EventHandler(this.tsbtnSave_Click);
            // 
            // tsbtnDelete
            // 
            this.tsbtnDelete.Image = global::ZenraVo.Properties.Resources.delete;
            resources.ApplyResources(this.tsbtnDelete, "tsbtnDelete");
            this.tsbtnDelete.Name = "tsbtnDelete";
            this.tsbtnDelete.Click += new System.EventHandler(this.tsbtnDelete_Click);
            // 
            // tsbtn_Kopie
            // 
            this.tsbtn_Kopie.Image = global::ZenraVo.Properties.Resources.kopieren;
            resources.ApplyResources(this.tsbtn_Kopie, "tsbtn_Kopie");
            this.tsbtn_Kopie.Name = "tsbtn_Kopie";
            this.tsbtn_Kopie.Click += new System.EventHandler(this.tsbtn_Kopie_Click);
            // 
            // tsbtn_Druck
            // 
            this.tsbtn_Druck.Image = global::ZenraVo.Properties.Resources.barcode;
            resources.ApplyResources(this.tsbtn_Druck, "tsbtn_Druck");
            this.tsbtn_Druck.Name = "tsbtn_Druck";
            this.tsbtn_Druck.Click += new System.EventHandler(this.tsbtn_Druck_Click);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.serverberichteToolStripMenuItem,
            this.generateReportToolStripMenuItem,
            this.übergabeprotokolberichteToolStripMenuItem});
            this.toolStripDropDownButton1.Image = global::ZenraVo.Properties.Resources.GlobalPrint;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            resources.ApplyResources(this.toolStripDropDownButton1, "toolStripDropDownButton1");
            this.toolStripDropDownButton1.DropDownOpened += new System.EventHandler(this.toolStripDropDownButton1_DropDownOpening);
            // 
            // serverberichteToolStripMenuItem
            // 
            this.serverberichteToolStripMenuItem.Name = "serverberichteToolStripMenuItem";
            resources.ApplyResources(this.serverberichteToolStripMenuItem, "serverberichteToolStripMenuItem");
            // 
            // generateReportToolStripMenuItem
            // 
            this.generateReportToolStripMenuItem.Name = "generateReportToolStripMenuItem";
            resources.ApplyResources(this.generateReportToolStripMenuItem, "generateReportToolStripMenuItem");
            this.generateReportToolStripMenuItem.Click += new System.EventHandler(this.tsbtn_Bericht_Click);
            // 
            // übergabeprotokolberichteToolStripMenuItem
            // 
            this.übergabeprotokolberichteToolStripMenuItem.Name = "übergabeprotokolberichteToolStripMenuItem";
            resources.ApplyResources(this.übergabeprotokolberichteToolStripMenuItem, "übergabeprotokolberichteToolStripMenuItem");
            this.übergabeprotokolberichteToolStripMenuItem.Click += new System.EventHandler(this.übergabeprotokolberichteToolStripMenuItem_Click);
            // 
            // pnlStammdaten
            // 
            resources.ApplyResources(this.pnlStammdaten, "pnlStammdaten");
            this.pnlStammdaten.BackColor = System.Drawing.Color.White;
            this.pnlStammdaten.Controls.Add(this.flowLayoutPanelStammdaten);
            this.pnlStammdaten.Controls.Add(this.lblHeaderStammdaten);
            this.pnlStammdaten.MinimumSize = new System.Drawing.Size(0, 60);
            this.pnlStammdaten.Name = "pnlStammdaten";
            // 
            // flowLayoutPanelStammdaten
            // 
            resources.ApplyResources(this.flowLayoutPanelStammdaten, "flowLayoutPanelStammdaten");
            this.flowLayoutPanelStammdaten.BackColor = System.Drawing.Color.WhiteSmoke;
            this.flowLayoutPanelStammdaten.MinimumSize = new System.Drawing.Size(0, 90);
            this.flowLayoutPanelStammdaten.Name = "flowLayoutPanelStammdaten";
            // 
            // lblHeaderStammdaten
            // 
            this.lblHeaderStammdaten.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.lblHeaderStammdaten, "lblHeaderStammdaten");
            this.lblHeaderStammdaten.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblHeaderStammdaten.Name = "lblHeaderStammdaten";
            // 
            // pnlZusatzfelder
            // 
            resources.ApplyResources(this.pnlZusatzfelder, "pnlZusatzfelder");
            this.pnlZusatzfelder.BackColor = System.Drawing.Color.LightGray;
            this.pnlZusatzfelder.Controls.Add(this.flowLayoutPanelZusatzfelder);
            this.pnlZusatzfelder.Controls.Add(this.lblHeaderZusatzfelder);
            this.pnlZusatzfelder.Name = "pnlZusatzfelder";
            // 
            // flowLayoutPanelZusatzfelder
            // 
            resources.ApplyResources(this.flowLayoutPanelZusatzfelder, "flowLayoutPanelZusatzfelder");
            this.flowLayoutPanelZusatzfelder.BackColor = System.Drawing.Color.WhiteSmoke;
            this.flowLayoutPanelZusatzfelder.MinimumSize = new System.Drawing.Size(0, 20);
            this.flowLayoutPanelZusatzfelder.Name = "flowLayoutPanelZusatzfelder";
            // 
            // lblHeaderZusatzfelder
            // 
            this.lblHeaderZusatzfelder.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.lblHeaderZusatzfelder, "lblHeaderZusatzfelder");
            this.lblHeaderZusatzfelder.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblHeaderZusatzfelder.Name = "lblHeaderZusatzfelder";
            // 
            // pnlMain
            // 
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlMain.Controls.Add(this.pnlZusatzfelder);
            this.pnlMain.Controls.Add(this.pnlStammdaten);
            this.pnlMain.Name = "pnlMain";
            // 
            // InventarDetails
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.toolStrip1);
            this.MinimumSize = new System.Drawing.Size(400, 100);
            this.Name = "InventarDetails";
            this.Load += new System.EventHandler(this.InventarDetails_Load);
            this.Resize += new System.EventHandler(this.InventarDetails_Resize);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.pnlStammdaten.ResumeLayout(false);
            this.pnlStammdaten.PerformLayout();
            this.pnlZusatzfelder.ResumeLayout(false);
            this.pnlZusatzfelder.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private ToolStripButton tsbtnDelete;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem serverberichteToolStripMenuItem;
        private ToolStripMenuItem generateReportToolStripMenuItem;
        private ToolStripMenuItem übergabeprotokolberichteToolStripMenuItem;
    }
}
