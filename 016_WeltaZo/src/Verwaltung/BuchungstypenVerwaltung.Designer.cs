namespace WeltaZo.Verwaltung
{
    partial class BuchungstypenVerwaltung
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BuchungstypenVerwaltung));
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
            this.elnoNoListView1 = new System.Windows.Forms.ListView();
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
            this.tsmNeueBuchungsart.Click += new System.EventHandler(this.tsmNeueBuchungsart_Click);
            // 
            // tsmBuchungsartAendern
            // 
            this.tsmBuchungsartAendern.Name = "tsmBuchungsartAendern";
            resources.ApplyResources(this.tsmBuchungsartAendern, "tsmBuchungsartAendern");
            this.tsmBuchungsartAendern.Click += new System.EventHandler(this.tsmBuchungsartAendern_Click);
            // 
            // tsmBuchungsartLoeschen
            // 
            this.tsmBuchungsartLoeschen.Name = "tsmBuchungsartLoeschen";
            resources.ApplyResources(this.tsmBuchungsartLoeschen, "tsmBuchungsartLoeschen");
            this.tsmBuchungsartLoeschen.Click += new System.EventHandler(this.tsmBuchungsartLoeschen_Click);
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
            this.tsbtnNeueBuchungsart.Image = global::WeltaZo.Properties.Resources.add;
            resources.ApplyResources(this.tsbtnNeueBuchungsart, "tsbtnNeueBuchungsart");
            this.tsbtnNeueBuchungsart.Name = "tsbtnNeueBuchungsart";
            this.tsbtnNeueBuchungsart.Click += new System.EventHandler(this.tsmNeueBuchungsart_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbtnBuchungsartAendern
            // 
            resources.ApplyResources(this.tsbtnBuchungsartAendern, "tsbtnBuchungsartAendern");
            this.tsbtnBuchungsartAendern.Image = global::WeltaZo.Properties.Resources.edit;
            this.tsbtnBuchungsartAendern.Name = "tsbtnBuchungsartAendern";
            this.tsbtnBuchungsartAendern.Click += new System.EventHandler(this.tsmBuchungsartAendern_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsbtnBuchungsartLoeschen
            // 
            resources.ApplyResources(this.tsbtnBuchungsartLoeschen, "tsbtnBuchungsartLoeschen");
            this.tsbtnBuchungsartLoeschen.Image = global::WeltaZo.Properties.Resources.delete;
            this.tsbtnBuchungsartLoeschen.Name = "tsbtnBuchungsartLoeschen";
            this.tsbtnBuchungsartLoeschen.Click += new System.EventHandler(this.tsmBuchungsartLoeschen_Click);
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
            this.tstxtSuchen.TextChanged += new System.EventHandler(this.tstxtSuchen_TextChanged);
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
            this.elnoNoListView1.UseCompatibleStateImageBehavior = false;
            this.elnoNoListView1.View = System.Windows.Forms.View.Details;
            this.elnoNoListView1.SelectedIndexChanged += new System.EventHandler(this.elnoNoListView1_SelectedIndexChanged);
            // 
            // BuchungstypenVerwaltung
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel);
            this.Controls.Add(this.toolStripAbteilungen);
            this.Name = "BuchungstypenVerwaltung";
            this.Load += new System.EventHandler(this.BuchungsartVerwaltung_Load);
            this.cmBuchungsart.ResumeLayout(false);
            this.toolStripAbteilungen.ResumeLayout(false);
            this.toolStripAbteilungen.PerformLayout();
            this.panel.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip cmBuchungsart;
        private System.Windows.Forms.ToolStripMenuItem tsmNeueBuchungsart;
        private System.Windows.Forms.ToolStripMenuItem tsmBuchungsartAendern;
        private System.Windows.Forms.ToolStripMenuItem tsmBuchungsartLoeschen;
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
        private System.Windows.Forms.ListView elnoNoListView1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ImageList imageList1;

    }
}
