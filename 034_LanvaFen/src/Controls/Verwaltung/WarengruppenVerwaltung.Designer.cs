namespace LanvaFen.Controls.Verwaltung
{
    using Infralution.Controls.VirtualTree;
    partial class WarengruppenVerwaltung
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WarengruppenVerwaltung));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolStripWGPruefungen = new System.Windows.Forms.ToolStrip();
            this.tsbtnVorhandedePruefungHinzufuegen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnPruefungLoeschen = new System.Windows.Forms.ToolStripButton();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlPlatzhalter = new System.Windows.Forms.Panel();
            this.tvWarengruppen = new ZenraVo.CTR.WGTree();
            this.toolStripWGPruefungen.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageList1, "imageList1");
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // toolStripWGPruefungen
            // 
            this.toolStripWGPruefungen.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripWGPruefungen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnVorhandedePruefungHinzufuegen,
            this.toolStripSeparator11,
            this.tsbtnPruefungLoeschen});
            resources.ApplyResources(this.toolStripWGPruefungen, "toolStripWGPruefungen");
            this.toolStripWGPruefungen.Name = "toolStripWGPruefungen";
            // 
            // tsbtnVorhandedePruefungHinzufuegen
            // 
            this.tsbtnVorhandedePruefungHinzufuegen.Image = global::LanvaFen.Properties.Resources.zuweisung_neu;
            resources.ApplyResources(this.tsbtnVorhandedePruefungHinzufuegen, "tsbtnVorhandedePruefungHinzufuegen");
            this.tsbtnVorhandedePruefungHinzufuegen.Name = "tsbtnVorhandedePruefungHinzufuegen";
            this.tsbtnVorhandedePruefungHinzufuegen.Click += new System.EventHandler(this.tsbtnVorhandedePruefungHinzufuegen_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // tsbtnPruefungLoeschen
            // 
            resources.ApplyResources(this.tsbtnPruefungLoeschen, "tsbtnPruefungLoeschen");
            this.tsbtnPruefungLoeschen.Image = global::LanvaFen.Properties.Resources.zuweisung_aufheben;
            this.tsbtnPruefungLoeschen.Name = "tsbtnPruefungLoeschen";
            this.tsbtnPruefungLoeschen.Click += new System.EventHandler(this.tsbtnPruefungLoeschen_Click);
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
            // tvWarengruppen
            // 
            this.tvWarengruppen.AllowDrop = true;
            resources.ApplyResources(this.tvWarengruppen, "tvWarengruppen");
            this.tvWarengruppen.HideSelection = false;
            this.tvWarengruppen.IgnoreRights = true;
            this.tvWarengruppen.MultiSelect = true;
            this.tvWarengruppen.Name = "tvWarengruppen";
            this.tvWarengruppen.SelectedNodes = ((System.Collections.Generic.List<System.Windows.Forms.TreeNode>)(resources.GetObject("tvWarengruppen.SelectedNodes")));
            this.tvWarengruppen.ShowNodeToolTips = true;
            this.tvWarengruppen.UserRights = null;
            this.tvWarengruppen.Warengruppen = null;
            this.tvWarengruppen.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvWarengruppen_ItemDrag);
            this.tvWarengruppen.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvWarengruppen_AfterSelect);
            this.tvWarengruppen.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvWarengruppen_DragDrop);
            this.tvWarengruppen.DragEnter += new System.Windows.Forms.DragEventHandler(this.tvWarengruppen_DragEnter);
            this.tvWarengruppen.DragOver += new System.Windows.Forms.DragEventHandler(this.tvWarengruppen_DragOver);
            this.tvWarengruppen.DragLeave += new System.EventHandler(this.tvWarengruppen_DragLeave);
            // 
            // WarengruppenVerwaltung
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlPlatzhalter);
            this.Controls.Add(this.tvWarengruppen);
            this.Controls.Add(this.toolStripWGPruefungen);
            this.Controls.Add(this.splitter1);
            this.Name = "WarengruppenVerwaltung";
            this.Load += new System.EventHandler(this.WarengruppenVerwaltung_Load);
            this.toolStripWGPruefungen.ResumeLayout(false);
            this.toolStripWGPruefungen.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ImageList imageList1;
        private ZenraVo.CTR.WGTree tvWarengruppen;
        private System.Windows.Forms.ToolStrip toolStripWGPruefungen;
        private System.Windows.Forms.ToolStripButton tsbtnPruefungLoeschen;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel pnlPlatzhalter;
        private System.Windows.Forms.ToolStripButton tsbtnVorhandedePruefungHinzufuegen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;

    }
}
