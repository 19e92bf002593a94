namespace ZenraVo.Forms.Details.Controls
{
    partial class InventarStandorte
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnBestandErhoehen;
        private System.Windows.Forms.ToolStripButton tsbtnBestandReduzieren;
        private System.Windows.Forms.ListView lvStandorte;
        private System.Windows.Forms.ColumnHeader colStandort;
        private System.Windows.Forms.ColumnHeader colMenge;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripButton tsbtnWareneingang;
        private System.Windows.Forms.ContextMenuStrip cmStripBestand;
        private System.Windows.Forms.ToolStripMenuItem standortbarcodeDruckenToolStripMenuItem;
        private System.Windows.Forms.Label lbl_Warnung;
        public System.Windows.Forms.Panel pnl_Warnung_Einzel;
        public System.Windows.Forms.Panel pnl_Warnung_Standorte;
        private System.Windows.Forms.Label lbl_Warnung2;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InventarStandorte));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnWareneingang = new System.Windows.Forms.ToolStripButton();
            this.tsbtnBestandErhoehen = new System.Windows.Forms.ToolStripButton();
            this.tsbtnBestandReduzieren = new System.Windows.Forms.ToolStripButton();
            this.lvStandorte = new System.Windows.Forms.ListView();
            this.colStandort = new System.Windows.Forms.ColumnHeader();
            this.colMenge = new System.Windows.Forms.ColumnHeader();
            this.cmStripBestand = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.standortbarcodeDruckenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnl_Warnung_Einzel = new System.Windows.Forms.Panel();
            this.lbl_Warnung = new System.Windows.Forms.Label();
            this.pnl_Warnung_Standorte = new System.Windows.Forms.Panel();
            this.lbl_Warnung2 = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            this.cmStripBestand.SuspendLayout();
            this.pnl_Warnung_Einzel.SuspendLayout();
            this.pnl_Warnung_Standorte.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnWareneingang,
            this.tsbtnBestandErhoehen,
            this.tsbtnBestandReduzieren});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tsbtnWareneingang
            // 
            this.tsbtnWareneingang.Image = global::ZenraVo.Properties.Resources.f_cart;
            resources.ApplyResources(this.tsbtnWareneingang, "tsbtnWareneingang");
            this.tsbtnWareneingang.Name = "tsbtnWareneingang";
            this.tsbtnWareneingang.Click += new System.EventHandler(this.tsbtnWareneingang_Click);
            // 
            // tsbtnBestandErhoehen
            // 
            resources.ApplyResources(this.tsbtnBestandErhoehen, "tsbtnBestandErhoehen");
            this.tsbtnBestandErhoehen.Image = global::ZenraVo.Properties.Resources.f_cart_put;
            this.tsbtnBestandErhoehen.Name = "tsbtnBestandErhoehen";
            this.tsbtnBestandErhoehen.Click += new System.EventHandler(this.tsbtnBestandErhoehen_Click);
            // 
            // tsbtnBestandReduzieren
            // 
            resources.ApplyResources(this.tsbtnBestandReduzieren, "tsbtnBestandReduzieren");
            this.tsbtnBestandReduzieren.Image = global::ZenraVo.Properties.Resources.f_cart_remove;
            this.tsbtnBestandReduzieren.Name = "tsbtnBestandReduzieren";
            this.tsbtnBestandReduzieren.Click += new System.EventHandler(this.tsbtnBestandReduzieren_Click);
            // 
            // lvStandorte
            // 
            this.lvStandorte.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colStandort,
            this.colMenge});
            this.lvStandorte.ContextMenuStrip = this.cmStripBestand;
            resources.ApplyResources(this.lvStandorte, "lvStandorte");
            this.lvStandorte.FullRowSelect = true;
            this.lvStandorte.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvStandorte.Name = "lvStandorte";
            this.lvStandorte.SmallImageList = this.imageList1;
            this.lvStandorte.UseCompatibleStateImageBehavior = false;
            this.lvStandorte.View = System.Windows.Forms.View.Details;
            this.lvStandorte.SelectedIndexChanged += new System.EventHandler(this.lvStandorte_SelectedIndexChanged);
            this.lvStandorte.DoubleClick += new System.EventHandler(this.lvStandorte_DoubleClick);
            // 
            // colStandort
            // 
            resources.ApplyResources(this.colStandort, "colStandort");
            // 
            // colMenge
            // 
            resources.ApplyResources(this.colMenge, "colMenge");
            // 
            // cmStripBestand
            // 
            this.cmStripBestand.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.standortbarcodeDruckenToolStripMenuItem});
            this.cmStripBestand.Name = "cmStripBestand";
            resources.ApplyResources(this.cmStripBestand, "cmStripBestand");
            // 
            // standortbarcodeDruckenToolStripMenuItem
            // 
            this.standortbarcodeDruckenToolStripMenuItem.Image = global::ZenraVo.Properties.Resources.barcode;
            this.standortbarcodeDruckenToolStripMenuItem.Name = "standortbarcodeDruckenToolStripMenuItem";
            resources.ApplyResources(this.standortbarcodeDruckenToolStripMenuItem, "standortbarcodeDruckenToolStripMenuItem");
            this.standortbarcodeDruckenToolStripMenuItem.Click += new System.EventHandler(this.standortbarcodeDruckenToolStripMenuItem_Click);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            resources.ApplyResources(this.imageList1, "imageList1");
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pnl_Warnung_Einzel
            // 
            this.pnl_Warnung_Einzel.Controls.Add(this.lbl_Warnung);
            resources.ApplyResources(this.pnl_Warnung_Einzel, "pnl_Warnung_Einzel");
            this.pnl_Warnung_Einzel.Name = "pnl_Warnung_Einzel";
            // 
            // lbl_Warnung
            // 
            this.lbl_Warnung.BackColor = System.Drawing.Color.LightYellow;
            resources.ApplyResources(this.lbl_Warnung, "lbl_Warnung");
            this.lbl_Warnung.ForeColor = System.Drawing.Color.IndianRed;
            this.lbl_Warnung.Name = "lbl_Warnung";
            // 
            // pnl_Warnung_Standorte
            // 
            this.pnl_Warnung_Standorte.Controls.Add(this.lbl_Warnung2);
            resources.ApplyResources(this.pnl_Warnung_Standorte, "pnl_Warnung_Standorte");
            this.pnl_Warnung_Standorte.Name = "pnl_Warnung_Standorte";
            // 
            // lbl_Warnung2
            // 
            this.lbl_Warnung2.BackColor = System.Drawing.Color.LightYellow;
            resources.ApplyResources(this.lbl_Warnung2, "lbl_Warnung2");
            this.lbl_Warnung2.ForeColor = System.Drawing.Color.IndianRed;
            this.lbl_Warnung2.Name = "lbl_Warnung2";
            // 
            // InventarStandorte
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvStandorte);
            this.Controls.Add(this.pnl_Warnung_Standorte);
            this.Controls.Add(this.pnl_Warnung_Einzel);
            this.Controls.Add(this.toolStrip1);
            this.Name = "InventarStandorte";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.cmStripBestand.ResumeLayout(false);
            this.pnl_Warnung_Einzel.ResumeLayout(false);
            this.pnl_Warnung_Standorte.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
