namespace LorvaRio
{
	partial class frmMain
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

		#region Vom Windows Form-Designer generierter Code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
			this.pnlTop = new System.Windows.Forms.Panel();
			this.gbEinstellungen = new System.Windows.Forms.GroupBox();
			this.flpKleiderkammerstandort = new System.Windows.Forms.FlowLayoutPanel();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.schließenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.TCKleiderkammer = new System.Windows.Forms.TabControl();
			this.tpAusgabeAnPerson = new System.Windows.Forms.TabPage();
			this.tpInventaruebersicht = new System.Windows.Forms.TabPage();
			this.toolBarFunktionen = new System.Windows.Forms.ToolStrip();
			this.tsbtnSchliessen = new System.Windows.Forms.ToolStripButton();
			this.pnlTop.SuspendLayout();
			this.gbEinstellungen.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			this.TCKleiderkammer.SuspendLayout();
			this.toolBarFunktionen.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlTop
			// 
			this.pnlTop.Controls.Add(this.gbEinstellungen);
			resources.ApplyResources(this.pnlTop, "pnlTop");
			this.pnlTop.Name = "pnlTop";
			// 
			// gbEinstellungen
			// 
			this.gbEinstellungen.Controls.Add(this.flpKleiderkammerstandort);
			resources.ApplyResources(this.gbEinstellungen, "gbEinstellungen");
			this.gbEinstellungen.Name = "gbEinstellungen";
			this.gbEinstellungen.TabStop = false;
			// 
			// flpKleiderkammerstandort
			// 
			resources.ApplyResources(this.flpKleiderkammerstandort, "flpKleiderkammerstandort");
			this.flpKleiderkammerstandort.Name = "flpKleiderkammerstandort";
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.schließenToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
			// 
			// schließenToolStripMenuItem
			// 
			this.schließenToolStripMenuItem.Name = "schließenToolStripMenuItem";
			resources.ApplyResources(this.schließenToolStripMenuItem, "schließenToolStripMenuItem");
			this.schließenToolStripMenuItem.Click += new System.EventHandler(this.schließenToolStripMenuItem_Click);
			// 
			// statusStrip1
			// 
			resources.ApplyResources(this.statusStrip1, "statusStrip1");
			this.statusStrip1.Name = "statusStrip1";
			// 
			// TCKleiderkammer
			// 
			this.TCKleiderkammer.Controls.Add(this.tpAusgabeAnPerson);
			this.TCKleiderkammer.Controls.Add(this.tpInventaruebersicht);
			resources.ApplyResources(this.TCKleiderkammer, "TCKleiderkammer");
			this.TCKleiderkammer.Name = "TCKleiderkammer";
			this.TCKleiderkammer.SelectedIndex = 0;
			this.TCKleiderkammer.SelectedIndexChanged += new System.EventHandler(this.TCKleiderkammer_SelectedIndexChanged);
			// 
			// tpAusgabeAnPerson
			// 
			resources.ApplyResources(this.tpAusgabeAnPerson, "tpAusgabeAnPerson");
			this.tpAusgabeAnPerson.Name = "tpAusgabeAnPerson";
			this.tpAusgabeAnPerson.UseVisualStyleBackColor = true;
			// 
			// tpInventaruebersicht
			// 
			resources.ApplyResources(this.tpInventaruebersicht, "tpInventaruebersicht");
			this.tpInventaruebersicht.Name = "tpInventaruebersicht";
			this.tpInventaruebersicht.UseVisualStyleBackColor = true;
			// 
			// toolBarFunktionen
			// 
			this.toolBarFunktionen.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolBarFunktionen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsbtnSchliessen});
			resources.ApplyResources(this.toolBarFunktionen, "toolBarFunktionen");
			this.toolBarFunktionen.Name = "toolBarFunktionen";
			// 
			// tsbtnSchliessen
			// 
			this.tsbtnSchliessen.Image = global::LorvaRio.Properties.Resources.GlobalDelete;
			resources.ApplyResources(this.tsbtnSchliessen, "tsbtnSchliessen");
			this.tsbtnSchliessen.Name = "tsbtnSchliessen";
			this.tsbtnSchliessen.Click += new System.EventHandler(this.tsbtnSchliessen_Click);
			// 
			// frmMain
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.TCKleiderkammer);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.pnlTop);
			this.Controls.Add(this.toolBarFunktionen);
			this.Name = "frmMain";
			this.TabPageContextMenuStrip = this.contextMenuStrip1;
			this.Load += new System.EventHandler(this.frmMain_Load);
			this.pnlTop.ResumeLayout(false);
			this.gbEinstellungen.ResumeLayout(false);
			this.contextMenuStrip1.ResumeLayout(false);
			this.TCKleiderkammer.ResumeLayout(false);
			this.toolBarFunktionen.ResumeLayout(false);
			this.toolBarFunktionen.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Panel pnlTop;
		private System.Windows.Forms.GroupBox gbEinstellungen;
		private System.Windows.Forms.FlowLayoutPanel flpKleiderkammerstandort;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem schließenToolStripMenuItem;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.TabControl TCKleiderkammer;
		private System.Windows.Forms.TabPage tpInventaruebersicht;
		private System.Windows.Forms.TabPage tpAusgabeAnPerson;
		private System.Windows.Forms.ToolStrip toolBarFunktionen;
		private System.Windows.Forms.ToolStripButton tsbtnSchliessen;
	}
}
