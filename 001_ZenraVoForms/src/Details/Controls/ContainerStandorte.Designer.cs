namespace ZenraVo.Forms.Details.Controls
{
    partial class ContainerStandorte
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
            DisposeEventHandler();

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContainerStandorte));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnNeuerStandort = new System.Windows.Forms.ToolStripButton();
            this.soTree1 = new ZenraVo.CTR.SOTree();
            this.cmStandorte = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.standortbarcodeDruckenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.standortVerändernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.standortLöschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1.SuspendLayout();
            this.cmStandorte.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNeuerStandort});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tsbtnNeuerStandort
            // 
            this.tsbtnNeuerStandort.Image = global::ZenraVo.Properties.Resources.GlobalNew;
            resources.ApplyResources(this.tsbtnNeuerStandort, "tsbtnNeuerStandort");
            this.tsbtnNeuerStandort.Name = "tsbtnNeuerStandort";
            this.tsbtnNeuerStandort.Click += new System.EventHandler(this.tsbtnNeuerStandort_Click);
            // 
            // soTree1
            // 
            this.soTree1.ContextMenuStrip = this.cmStandorte;
            resources.ApplyResources(this.soTree1, "soTree1");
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
            // 
            // cmStandorte
            // 
            this.cmStandorte.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.standortbarcodeDruckenToolStripMenuItem,
            this.standortVerändernToolStripMenuItem,
            this.standortLöschenToolStripMenuItem});
            this.cmStandorte.Name = "cmStandorte";
            resources.ApplyResources(this.cmStandorte, "cmStandorte");
            this.cmStandorte.Opening += new System.ComponentModel.CancelEventHandler(this.cmStandorte_Opening);
            // 
            // standortbarcodeDruckenToolStripMenuItem
            // 
            this.standortbarcodeDruckenToolStripMenuItem.Name = "standortbarcodeDruckenToolStripMenuItem";
            resources.ApplyResources(this.standortbarcodeDruckenToolStripMenuItem, "standortbarcodeDruckenToolStripMenuItem");
            this.standortbarcodeDruckenToolStripMenuItem.Click += new System.EventHandler(this.standortbarcodeDruckenToolStripMenuItem_Click);
            // 
            // standortVerändernToolStripMenuItem
            // 
            this.standortVerändernToolStripMenuItem.Name = "standortVerändernToolStripMenuItem";
            resources.ApplyResources(this.standortVerändernToolStripMenuItem, "standortVerändernToolStripMenuItem");
            this.standortVerändernToolStripMenuItem.Click += new System.EventHandler(this.standortVerändernToolStripMenuItem_Click);
            // 
            // standortLöschenToolStripMenuItem
            // 
            this.standortLöschenToolStripMenuItem.Name = "standortLöschenToolStripMenuItem";
            resources.ApplyResources(this.standortLöschenToolStripMenuItem, "standortLöschenToolStripMenuItem");
            this.standortLöschenToolStripMenuItem.Click += new System.EventHandler(this.standortLöschenToolStripMenuItem_Click);
            // 
            // ContainerStandorte
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.soTree1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "ContainerStandorte";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.cmStandorte.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnNeuerStandort;
        private CTR.SOTree soTree1;
        private System.Windows.Forms.ContextMenuStrip cmStandorte;
        private System.Windows.Forms.ToolStripMenuItem standortbarcodeDruckenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem standortVerändernToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem standortLöschenToolStripMenuItem;

    }
}
