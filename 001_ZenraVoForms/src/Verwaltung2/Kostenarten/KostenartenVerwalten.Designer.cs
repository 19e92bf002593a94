namespace ZenraVo.Forms.Verwaltung2.Kostenarten
{
    partial class KostenartenVerwalten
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KostenartenVerwalten));
            this.tspKostellen = new System.Windows.Forms.ToolStrip();
            this.tsbtnNeueKostenart = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnKostenartAendern = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnKostenartLoeschen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tslblKostenstelleSuchen = new System.Windows.Forms.ToolStripLabel();
            this.tstxtSuchen = new System.Windows.Forms.ToolStripTextBox();
            this.lvKostenart = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.tspKostellen.SuspendLayout();
            this.SuspendLayout();
            // 
            // tspKostellen
            // 
            this.tspKostellen.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tspKostellen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNeueKostenart,
            this.toolStripSeparator1,
            this.tsbtnKostenartAendern,
            this.toolStripSeparator2,
            this.tsbtnKostenartLoeschen,
            this.toolStripSeparator3,
            this.tslblKostenstelleSuchen,
            this.tstxtSuchen});
            resources.ApplyResources(this.tspKostellen, "tspKostellen");
            this.tspKostellen.Name = "tspKostellen";
            // 
            // tsbtnNeueKostenart
            // 
            this.tsbtnNeueKostenart.Image = global::ZenraVo.Properties.Resources.add;
            resources.ApplyResources(this.tsbtnNeueKostenart, "tsbtnNeueKostenart");
            this.tsbtnNeueKostenart.Name = "tsbtnNeueKostenart";
            this.tsbtnNeueKostenart.Click += new System.EventHandler(this.tsbtnNeueKostenart_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbtnKostenartAendern
            // 
            resources.ApplyResources(this.tsbtnKostenartAendern, "tsbtnKostenartAendern");
            this.tsbtnKostenartAendern.Image = global::ZenraVo.Properties.Resources.edit;
            this.tsbtnKostenartAendern.Name = "tsbtnKostenartAendern";
            this.tsbtnKostenartAendern.Click += new System.EventHandler(this.tsbtnKostenartAendern_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsbtnKostenartLoeschen
            // 
            resources.ApplyResources(this.tsbtnKostenartLoeschen, "tsbtnKostenartLoeschen");
            this.tsbtnKostenartLoeschen.Image = global::ZenraVo.Properties.Resources.delete;
            this.tsbtnKostenartLoeschen.Name = "tsbtnKostenartLoeschen";
            this.tsbtnKostenartLoeschen.Click += new System.EventHandler(this.tsbtnKostenartLoeschen_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tslblKostenstelleSuchen
            // 
            this.tslblKostenstelleSuchen.Name = "tslblKostenstelleSuchen";
            resources.ApplyResources(this.tslblKostenstelleSuchen, "tslblKostenstelleSuchen");
            // 
            // tstxtSuchen
            // 
            this.tstxtSuchen.Name = "tstxtSuchen";
            resources.ApplyResources(this.tstxtSuchen, "tstxtSuchen");
            this.tstxtSuchen.TextChanged += new System.EventHandler(this.tstxtSuchen_TextChanged);
            // 
            // lvKostenart
            // 
            this.lvKostenart.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            resources.ApplyResources(this.lvKostenart, "lvKostenart");
            this.lvKostenart.FullRowSelect = true;
            this.lvKostenart.Name = "lvKostenart";
            this.lvKostenart.UseCompatibleStateImageBehavior = false;
            this.lvKostenart.View = System.Windows.Forms.View.Details;
            this.lvKostenart.SelectedIndexChanged += new System.EventHandler(this.lvKostenart_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // KostenartenVerwalten
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvKostenart);
            this.Controls.Add(this.tspKostellen);
            this.Name = "KostenartenVerwalten";
            this.tspKostellen.ResumeLayout(false);
            this.tspKostellen.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip tspKostellen;
        private System.Windows.Forms.ToolStripButton tsbtnNeueKostenart;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnKostenartAendern;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbtnKostenartLoeschen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel tslblKostenstelleSuchen;
        private System.Windows.Forms.ToolStripTextBox tstxtSuchen;
        private System.Windows.Forms.ListView lvKostenart;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
    }
}
