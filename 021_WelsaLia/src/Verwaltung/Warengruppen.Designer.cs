namespace WelsaLia.Verwaltung
{
    partial class Warengruppen
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ZenraVo.BLL.WarengruppeDB warengruppenDB;
        private System.Collections.Generic.List<ZenraVo.BLL.Warengruppe> selectedWarengruppen;
        private ZenraVo.CTR.WGTree wgtree = null;
        private System.Windows.Forms.ToolStrip toolStripHeader;
        private System.Windows.Forms.Panel pnlDGV;
        private System.Windows.Forms.ToolStripButton tsbtnSpeichern;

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

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Warengruppen));
            this.toolStripHeader = new System.Windows.Forms.ToolStrip();
            this.tsbtnSpeichern = new System.Windows.Forms.ToolStripButton();
            this.pnlDGV = new System.Windows.Forms.Panel();
            this.toolStripHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripHeader
            // 
            this.toolStripHeader.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripHeader.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSpeichern});
            resources.ApplyResources(this.toolStripHeader, "toolStripHeader");
            this.toolStripHeader.Name = "toolStripHeader";
            // 
            // tsbtnSpeichern
            // 
            this.tsbtnSpeichern.Image = global::WelsaLia.Properties.Resources.GlobalSave;
            resources.ApplyResources(this.tsbtnSpeichern, "tsbtnSpeichern");
            this.tsbtnSpeichern.Name = "tsbtnSpeichern";
            this.tsbtnSpeichern.Click += new System.EventHandler(this.tsbtnSpeichern_Click);
            // 
            // pnlDGV
            // 
            resources.ApplyResources(this.pnlDGV, "pnlDGV");
            this.pnlDGV.Name = "pnlDGV";
            // 
            // Warengruppen
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlDGV);
            this.Controls.Add(this.toolStripHeader);
            this.Name = "Warengruppen";
            this.toolStripHeader.ResumeLayout(false);
            this.toolStripHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
