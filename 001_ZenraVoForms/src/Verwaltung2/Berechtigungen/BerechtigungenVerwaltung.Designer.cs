namespace ZenraVo.Forms.Verwaltung2.Berechtigungen
{
    partial class BerechtigungenVerwaltung
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BerechtigungenVerwaltung));
            this.toolStripBerechtigungen = new System.Windows.Forms.ToolStrip();
            this.tsbtn_ClearBerechtigungen = new System.Windows.Forms.ToolStripButton();
            this.ctrlRightsManagement1 = new RaltaNo.ctrlRightsManagement();
            this.toolStripBerechtigungen.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripBerechtigungen
            // 
            this.toolStripBerechtigungen.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripBerechtigungen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtn_ClearBerechtigungen});
            resources.ApplyResources(this.toolStripBerechtigungen, "toolStripBerechtigungen");
            this.toolStripBerechtigungen.Name = "toolStripBerechtigungen";
            // 
            // tsbtn_ClearBerechtigungen
            // 
            this.tsbtn_ClearBerechtigungen.Image = global::ZenraVo.Properties.Resources.f_cog;
            resources.ApplyResources(this.tsbtn_ClearBerechtigungen, "tsbtn_ClearBerechtigungen");
            this.tsbtn_ClearBerechtigungen.Name = "tsbtn_ClearBerechtigungen";
            this.tsbtn_ClearBerechtigungen.Click += new System.EventHandler(this.tsbtn_ClearBerechtigungen_Click);
            // 
            // ctrlRightsManagement1
            // 
            this.ctrlRightsManagement1.abteilungen = null;
            resources.ApplyResources(this.ctrlRightsManagement1, "ctrlRightsManagement1");
            this.ctrlRightsManagement1.kostenstellen = null;
            this.ctrlRightsManagement1.licensedplugins = null;
            this.ctrlRightsManagement1.Name = "ctrlRightsManagement1";
            this.ctrlRightsManagement1.nutzungsarten = null;
            this.ctrlRightsManagement1.standorte = null;
            this.ctrlRightsManagement1.warengruppen = null;
            this.ctrlRightsManagement1.RightsChanged += new RaltaNo.ctrlRightsManagement.RightsChangedDelegate(this.ctrlRightsManagement1_RightsChanged);
            // 
            // BerechtigungenVerwaltung
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ctrlRightsManagement1);
            this.Controls.Add(this.toolStripBerechtigungen);
            this.Name = "BerechtigungenVerwaltung";
            this.toolStripBerechtigungen.ResumeLayout(false);
            this.toolStripBerechtigungen.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private RaltaNo.ctrlRightsManagement ctrlRightsManagement1;
        private System.Windows.Forms.ToolStrip toolStripBerechtigungen;
        private System.Windows.Forms.ToolStripButton tsbtn_ClearBerechtigungen;
    }
}
