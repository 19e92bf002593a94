namespace ZenraVo.Forms.Verwaltung2
{
	partial class Verwaltung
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
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Verwaltung));
			this.tvVerwaltung = new System.Windows.Forms.TreeView();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.pnlPlatzhalter = new System.Windows.Forms.Panel();
			this.cmStripTab = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.schließenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.panel1 = new System.Windows.Forms.Panel();
			this.toolBarFunktionen = new System.Windows.Forms.ToolStrip();
			this.tsbtnClose = new System.Windows.Forms.ToolStripButton();
			this.cmStripTab.SuspendLayout();
			this.panel1.SuspendLayout();
			this.toolBarFunktionen.SuspendLayout();
			this.SuspendLayout();
			// 
			// tvVerwaltung
			// 
			resources.ApplyResources(this.tvVerwaltung, "tvVerwaltung");
			this.tvVerwaltung.HideSelection = false;
			this.tvVerwaltung.Name = "tvVerwaltung";
			this.tvVerwaltung.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
			((System.Windows.Forms.TreeNode)(resources.GetObject("tvVerwaltung.Nodes"))),
			((System.Windows.Forms.TreeNode)(resources.GetObject("tvVerwaltung.Nodes1")))});
			this.tvVerwaltung.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvVerwaltung_AfterSelect);
			// 
			// splitter1
			// 
			resources.ApplyResources(this.splitter1, "splitter1");
			this.splitter1.Name = "splitter1";
			this.splitter1.TabStop = false;
			// 
			// pnlPlatzhalter
			// 
			resources.ApplyResources(this.pnlPlatzhalter, "pnlPlatzhalter");
			this.pnlPlatzhalter.Name = "pnlPlatzhalter";
			// 
			// cmStripTab
			// 
			this.cmStripTab.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.cmStripTab.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.schließenToolStripMenuItem});
			this.cmStripTab.Name = "cmStripTab";
			resources.ApplyResources(this.cmStripTab, "cmStripTab");
			// 
			// schließenToolStripMenuItem
			// 
			this.schließenToolStripMenuItem.Name = "schließenToolStripMenuItem";
			resources.ApplyResources(this.schließenToolStripMenuItem, "schließenToolStripMenuItem");
			this.schließenToolStripMenuItem.Click += new System.EventHandler(this.schließenToolStripMenuItem_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
			resources.ApplyResources(this.statusStrip1, "statusStrip1");
			this.statusStrip1.Name = "statusStrip1";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.pnlPlatzhalter);
			this.panel1.Controls.Add(this.tvVerwaltung);
			this.panel1.Controls.Add(this.toolBarFunktionen);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// toolBarFunktionen
			// 
			this.toolBarFunktionen.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolBarFunktionen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsbtnClose});
			resources.ApplyResources(this.toolBarFunktionen, "toolBarFunktionen");
			this.toolBarFunktionen.Name = "toolBarFunktionen";
			// 
			// tsbtnClose
			// 
			this.tsbtnClose.Image = global::ZenraVo.Properties.Resources.GlobalDelete;
			resources.ApplyResources(this.tsbtnClose, "tsbtnClose");
			this.tsbtnClose.Name = "tsbtnClose";
			this.tsbtnClose.Click += new System.EventHandler(this.tsbtnClose_Click);
			// 
			// Verwaltung
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.statusStrip1);
			this.Name = "Verwaltung";
			this.TabPageContextMenuStrip = this.cmStripTab;
			this.TabText = "Verwaltung";
			this.cmStripTab.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.toolBarFunktionen.ResumeLayout(false);
			this.toolBarFunktionen.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.TreeView tvVerwaltung;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel pnlPlatzhalter;
		private System.Windows.Forms.ContextMenuStrip cmStripTab;
		private System.Windows.Forms.ToolStripMenuItem schließenToolStripMenuItem;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ToolStrip toolBarFunktionen;
		private System.Windows.Forms.ToolStripButton tsbtnClose;
	}
}
