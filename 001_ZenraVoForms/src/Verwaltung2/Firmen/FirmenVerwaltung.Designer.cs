namespace ZenraVo.Forms.Verwaltung2.Firmen
{
    partial class FirmenVerwaltung
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirmenVerwaltung));
            this.cmFirma = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmNeueFirma = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmFirmaAendern = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmFirmaLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.elnoNoListView1 = new ZenraVo.CTR.ElnoNoListView();
            this.toolStripAbteilungen = new System.Windows.Forms.ToolStrip();
            this.tsbtnNeueFirma = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnFirmaAendern = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnFirmaLoeschen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tslblAbteilungSuchen = new System.Windows.Forms.ToolStripLabel();
            this.tstxtSuchen = new System.Windows.Forms.ToolStripTextBox();
            this.cmFirma.SuspendLayout();
            this.toolStripAbteilungen.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmFirma
            // 
            this.cmFirma.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmNeueFirma,
            this.tsmFirmaAendern,
            this.tsmFirmaLoeschen});
            this.cmFirma.Name = "contextMenuStrip1";
            resources.ApplyResources(this.cmFirma, "cmFirma");
            // 
            // tsmNeueFirma
            // 
            this.tsmNeueFirma.Name = "tsmNeueFirma";
            resources.ApplyResources(this.tsmNeueFirma, "tsmNeueFirma");
            this.tsmNeueFirma.Click += new System.EventHandler(this.tsmNeueFirma_Click);
            // 
            // tsmFirmaAendern
            // 
            this.tsmFirmaAendern.Name = "tsmFirmaAendern";
            resources.ApplyResources(this.tsmFirmaAendern, "tsmFirmaAendern");
            this.tsmFirmaAendern.Click += new System.EventHandler(this.tsmFirmaAendern_Click);
            // 
            // tsmFirmaLoeschen
            // 
            this.tsmFirmaLoeschen.Name = "tsmFirmaLoeschen";
            resources.ApplyResources(this.tsmFirmaLoeschen, "tsmFirmaLoeschen");
            this.tsmFirmaLoeschen.Click += new System.EventHandler(this.tsmFirmaLoeschen_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "gruen.ico");
            this.imageList1.Images.SetKeyName(1, "rot.ico");
            // 
            // elnoNoListView1
            // 
            this.elnoNoListView1.ContextMenuStrip = this.cmFirma;
            resources.ApplyResources(this.elnoNoListView1, "elnoNoListView1");
            this.elnoNoListView1.FullRowSelect = true;
            this.elnoNoListView1.HideSelection = false;
            this.elnoNoListView1.MultiSelect = false;
            this.elnoNoListView1.Name = "elnoNoListView1";
            this.elnoNoListView1.OwnerDraw = true;
            this.elnoNoListView1.UseCompatibleStateImageBehavior = false;
            this.elnoNoListView1.View = System.Windows.Forms.View.Details;
            this.elnoNoListView1.SelectedIndexChanged += new System.EventHandler(this.elnoNoListView1_SelectedIndexChanged);
            this.elnoNoListView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.elnoNoListView1_MouseDoubleClick);
            // 
            // toolStripAbteilungen
            // 
            this.toolStripAbteilungen.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripAbteilungen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNeueFirma,
            this.toolStripSeparator1,
            this.tsbtnFirmaAendern,
            this.toolStripSeparator2,
            this.tsbtnFirmaLoeschen,
            this.toolStripSeparator3,
            this.tslblAbteilungSuchen,
            this.tstxtSuchen});
            resources.ApplyResources(this.toolStripAbteilungen, "toolStripAbteilungen");
            this.toolStripAbteilungen.Name = "toolStripAbteilungen";
            // 
            // tsbtnNeueFirma
            // 
            this.tsbtnNeueFirma.Image = global::ZenraVo.Properties.Resources.add;
            resources.ApplyResources(this.tsbtnNeueFirma, "tsbtnNeueFirma");
            this.tsbtnNeueFirma.Name = "tsbtnNeueFirma";
            this.tsbtnNeueFirma.Click += new System.EventHandler(this.tsmNeueFirma_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbtnFirmaAendern
            // 
            resources.ApplyResources(this.tsbtnFirmaAendern, "tsbtnFirmaAendern");
            this.tsbtnFirmaAendern.Image = global::ZenraVo.Properties.Resources.edit;
            this.tsbtnFirmaAendern.Name = "tsbtnFirmaAendern";
            this.tsbtnFirmaAendern.Click += new System.EventHandler(this.tsmFirmaAendern_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsbtnFirmaLoeschen
            // 
            resources.ApplyResources(this.tsbtnFirmaLoeschen, "tsbtnFirmaLoeschen");
            this.tsbtnFirmaLoeschen.Image = global::ZenraVo.Properties.Resources.delete;
            this.tsbtnFirmaLoeschen.Name = "tsbtnFirmaLoeschen";
            this.tsbtnFirmaLoeschen.Click += new System.EventHandler(this.tsmFirmaLoeschen_Click);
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
            // FirmenVerwaltung
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.elnoNoListView1);
            this.Controls.Add(this.toolStripAbteilungen);
            this.Name = "FirmenVerwaltung";
            this.cmFirma.ResumeLayout(false);
            this.toolStripAbteilungen.ResumeLayout(false);
            this.toolStripAbteilungen.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ContextMenuStrip cmFirma;
        private System.Windows.Forms.ToolStripMenuItem tsmNeueFirma;
        private System.Windows.Forms.ToolStripMenuItem tsmFirmaAendern;
        private System.Windows.Forms.ToolStripMenuItem tsmFirmaLoeschen;
        private ZenraVo.CTR.ElnoNoListView elnoNoListView1;
        private System.Windows.Forms.ToolStrip toolStripAbteilungen;
        private System.Windows.Forms.ToolStripButton tsbtnNeueFirma;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnFirmaAendern;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbtnFirmaLoeschen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel tslblAbteilungSuchen;
        private System.Windows.Forms.ToolStripTextBox tstxtSuchen;
    }
}
