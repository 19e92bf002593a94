namespace ZenraVo.Forms.Verwaltung2.Buchungsarten
{
	partial class BuchungsartVerwaltung
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the control.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BuchungsartVerwaltung));
			this.cmBuchungsart = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsmNeueBuchungsart = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmBuchungsartAendern = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmBuchungsartLoeschen = new System.Windows.Forms.ToolStripMenuItem();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.toolStripAbteilungen = new System.Windows.Forms.ToolStrip();
			this.tsbtnNeueBuchungsart = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbtnBuchungsartAendern = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbtnBuchungsartLoeschen = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tslblAbteilungSuchen = new System.Windows.Forms.ToolStripLabel();
			this.tstxtSuchen = new System.Windows.Forms.ToolStripTextBox();
			this.panel = new System.Windows.Forms.Panel();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.elnoNoListView1 = new ZenraVo.CTR.ElnoNoListView();
			this.cmBuchungsart.SuspendLayout();
			this.toolStripAbteilungen.SuspendLayout();
			this.panel.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmBuchungsart
			// 
			this.cmBuchungsart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmNeueBuchungsart,
			this.tsmBuchungsartAendern,
			this.tsmBuchungsartLoeschen});
			this.cmBuchungsart.Name = "contextMenuStrip1";
			resources.ApplyResources(this.cmBuchungsart, "cmBuchungsart");
			// 
			// tsmNeueBuchungsart
			// 
			this.tsmNeueBuchungsart.Name = "tsmNeueBuchungsart";
			resources.ApplyResources(this.tsmNeueBuchungsart, "tsmNeueBuchungsart");
			this.tsmNeueBuchungsart.Click += new System.EventHandler(this.TsmNeueBuchungsartClick);
			// 
			// tsmBuchungsartAendern
			// 
			this.tsmBuchungsartAendern.Name = "tsmBuchungsartAendern";
			resources.ApplyResources(this.tsmBuchungsartAendern, "tsmBuchungsartAendern");
			this.tsmBuchungsartAendern.Click += new System.EventHandler(this.TsmBuchungsartAendernClick);
			// 
			// tsmBuchungsartLoeschen
			// 
			this.tsmBuchungsartLoeschen.Name = "tsmBuchungsartLoeschen";
			resources.ApplyResources(this.tsmBuchungsartLoeschen, "tsmBuchungsartLoeschen");
			this.tsmBuchungsartLoeschen.Click += new System.EventHandler(this.TsmBuchungsartLoeschenClick);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "gruen.ico");
			this.imageList1.Images.SetKeyName(1, "rot.ico");
			// 
			// toolStripAbteilungen
			// 
			this.toolStripAbteilungen.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripAbteilungen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsbtnNeueBuchungsart,
			this.toolStripSeparator1,
			this.tsbtnBuchungsartAendern,
			this.toolStripSeparator2,
			this.tsbtnBuchungsartLoeschen,
			this.toolStripSeparator3,
			this.tslblAbteilungSuchen,
			this.tstxtSuchen});
			resources.ApplyResources(this.toolStripAbteilungen, "toolStripAbteilungen");
			this.toolStripAbteilungen.Name = "toolStripAbteilungen";
			// 
			// tsbtnNeueBuchungsart
			// 
			this.tsbtnNeueBuchungsart.Image = global::ZenraVo.Properties.Resources.add;
			resources.ApplyResources(this.tsbtnNeueBuchungsart, "tsbtnNeueBuchungsart");
			this.tsbtnNeueBuchungsart.Name = "tsbtnNeueBuchungsart";
			this.tsbtnNeueBuchungsart.Click += new System.EventHandler(this.TsmNeueBuchungsartClick);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// tsbtnBuchungsartAendern
			// 
			resources.ApplyResources(this.tsbtnBuchungsartAendern, "tsbtnBuchungsartAendern");
			this.tsbtnBuchungsartAendern.Image = global::ZenraVo.Properties.Resources.edit;
			this.tsbtnBuchungsartAendern.Name = "tsbtnBuchungsartAendern";
			this.tsbtnBuchungsartAendern.Click += new System.EventHandler(this.TsmBuchungsartAendernClick);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// tsbtnBuchungsartLoeschen
			// 
			resources.ApplyResources(this.tsbtnBuchungsartLoeschen, "tsbtnBuchungsartLoeschen");
			this.tsbtnBuchungsartLoeschen.Image = global::ZenraVo.Properties.Resources.delete;
			this.tsbtnBuchungsartLoeschen.Name = "tsbtnBuchungsartLoeschen";
			this.tsbtnBuchungsartLoeschen.Click += new System.EventHandler(this.TsmBuchungsartLoeschenClick);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// tslblAbteilungSuchen
			// 
			this.tslblAbteilungSuchen.Name = "tslblAbteilungSuchen";
			resources.ApplyResources(this.tslblAbteilungSuchen, "tslblAbteilungSuchen");
			// 
			// tstxtSuchen
			// 
			this.tstxtSuchen.Name = "tstxtSuchen";
			resources.ApplyResources(this.tstxtSuchen, "tstxtSuchen");
			this.tstxtSuchen.TextChanged += new System.EventHandler(this.TstxtSuchenTextChanged);
			// 
			// panel
			// 
			this.panel.Controls.Add(this.splitContainer1);
			resources.ApplyResources(this.panel, "panel");
			this.panel.Name = "panel";
			// 
			// splitContainer1
			// 
			resources.ApplyResources(this.splitContainer1, "splitContainer1");
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.elnoNoListView1);
			// 
			// elnoNoListView1
			// 
			resources.ApplyResources(this.elnoNoListView1, "elnoNoListView1");
			this.elnoNoListView1.FullRowSelect = true;
			this.elnoNoListView1.HideSelection = false;
			this.elnoNoListView1.Name = "elnoNoListView1";
			this.elnoNoListView1.OwnerDraw = true;
			this.elnoNoListView1.UseCompatibleStateImageBehavior = false;
			this.elnoNoListView1.View = System.Windows.Forms.View.Details;
			this.elnoNoListView1.SelectedIndexChanged += new System.EventHandler(this.ElnoNoListView1SelectedIndexChanged);
			// 
			// BuchungsartVerwaltung
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel);
			this.Controls.Add(this.toolStripAbteilungen);
			this.Name = "BuchungsartVerwaltung";
			this.cmBuchungsart.ResumeLayout(false);
			this.toolStripAbteilungen.ResumeLayout(false);
			this.toolStripAbteilungen.PerformLayout();
			this.panel.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private System.Windows.Forms.ContextMenuStrip cmBuchungsart;
		private System.Windows.Forms.ToolStripMenuItem tsmNeueBuchungsart;
		private System.Windows.Forms.ToolStripMenuItem tsmBuchungsartAendern;
		private System.Windows.Forms.ToolStripMenuItem tsmBuchungsartLoeschen;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ToolStrip toolStripAbteilungen;
		private System.Windows.Forms.ToolStripButton tsbtnNeueBuchungsart;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton tsbtnBuchungsartAendern;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton tsbtnBuchungsartLoeschen;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripLabel tslblAbteilungSuchen;
		private System.Windows.Forms.ToolStripTextBox tstxtSuchen;
		private System.Windows.Forms.Panel panel;
		private ZenraVo.CTR.ElnoNoListView elnoNoListView1;
		private System.Windows.Forms.SplitContainer splitContainer1;
	}
}
