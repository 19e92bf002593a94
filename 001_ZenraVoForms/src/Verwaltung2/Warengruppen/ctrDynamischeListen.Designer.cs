namespace ZenraVo.Forms.Verwaltung2.Warengruppen
{
    partial class ctrDynamischeListen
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrDynamischeListen));
            this.lvDynamischeListen = new System.Windows.Forms.ListView();
            this.toolStripMasken = new System.Windows.Forms.ToolStrip();
            this.tslblWarengruppenName = new System.Windows.Forms.ToolStripLabel();
            this.tsp = new System.Windows.Forms.ToolStrip();
            this.tsbtnZck = new System.Windows.Forms.ToolStripButton();
            this.tsbtnVor = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.toolStripMasken.SuspendLayout();
            this.tsp.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvDynamischeListen
            // 
            this.lvDynamischeListen.AllowDrop = true;
            resources.ApplyResources(this.lvDynamischeListen, "lvDynamischeListen");
            this.lvDynamischeListen.HideSelection = false;
            this.lvDynamischeListen.MultiSelect = false;
            this.lvDynamischeListen.Name = "lvDynamischeListen";
            this.lvDynamischeListen.UseCompatibleStateImageBehavior = false;
            this.lvDynamischeListen.SelectedIndexChanged += new System.EventHandler(this.lvDynamischeListen_SelectedIndexChanged);
            this.lvDynamischeListen.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvDynamischeListen_DragDrop);
            this.lvDynamischeListen.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvMasken_DragEnter);
            this.lvDynamischeListen.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lvDynamischeListen_ItemDrag);
            this.lvDynamischeListen.DragOver += new System.Windows.Forms.DragEventHandler(this.lvDynamischeListen_DragOver);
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
            // tsp
            // 
            resources.ApplyResources(this.tsp, "tsp");
            this.tsp.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnZck,
            this.tsbtnVor,
            this.toolStripButton1});
            this.tsp.Name = "tsp";
            // 
            // tsbtnZck
            // 
            this.tsbtnZck.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tsbtnZck, "tsbtnZck");
            this.tsbtnZck.Name = "tsbtnZck";
            this.tsbtnZck.Click += new System.EventHandler(this.tsbtnZck_Click);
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
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lvDynamischeListen);
            this.splitContainer1.Panel1.Controls.Add(this.tsp);
            // 
            // ctrDynamischeListen
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStripMasken);
            this.Name = "ctrDynamischeListen";
            this.toolStripMasken.ResumeLayout(false);
            this.toolStripMasken.PerformLayout();
            this.tsp.ResumeLayout(false);
            this.tsp.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListView lvDynamischeListen;
        public System.Windows.Forms.ToolStrip toolStripMasken;
        private System.Windows.Forms.ToolStripLabel tslblWarengruppenName;
        public System.Windows.Forms.ToolStrip tsp;
        private System.Windows.Forms.ToolStripButton tsbtnZck;
        private System.Windows.Forms.ToolStripButton tsbtnVor;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.SplitContainer splitContainer1;
    }
}
