namespace LanvaFen.Controls.Verwaltung
{
  partial class Pruefdefinitionen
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

    #region Component Designer generated code

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Pruefdefinitionen));
      this.toolStripBenutzer = new System.Windows.Forms.ToolStrip();
      this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
      this.txt_Suche = new System.Windows.Forms.ToolStripTextBox();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.tsbShowWizard = new System.Windows.Forms.ToolStripButton();
      this.splitContainer1 = new System.Windows.Forms.SplitContainer();
      this.lvPruefDef = new ZenraVo.CTR.ElnoNoListView();
      this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
      this.lvPruefSchritte = new ZenraVo.CTR.ElnoNoListView();
      this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
      this.toolStripBenutzer.SuspendLayout();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      this.SuspendLayout();
      // 
      // toolStripBenutzer
      // 
      this.toolStripBenutzer.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStripBenutzer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.txt_Suche,
            this.toolStripSeparator1,
            this.tsbShowWizard});
      resources.ApplyResources(this.toolStripBenutzer, "toolStripBenutzer");
      this.toolStripBenutzer.Name = "toolStripBenutzer";
      // 
      // toolStripLabel1
      // 
      this.toolStripLabel1.Name = "toolStripLabel1";
      resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
      // 
      // txt_Suche
      // 
      resources.ApplyResources(this.txt_Suche, "txt_Suche");
      this.txt_Suche.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.txt_Suche.Name = "txt_Suche";
      this.txt_Suche.TextChanged += new System.EventHandler(this.toolStripTextBox1_TextChanged);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
      // 
      // tsbShowWizard
      // 
      this.tsbShowWizard.Image = LanvaFen.Properties.Resources.@add;
      resources.ApplyResources(this.tsbShowWizard, "tsbShowWizard");
      this.tsbShowWizard.Name = "tsbShowWizard";
      this.tsbShowWizard.Click += new System.EventHandler(this.tsbShowWizard_Click);
      // 
      // splitContainer1
      // 
      resources.ApplyResources(this.splitContainer1, "splitContainer1");
      this.splitContainer1.Name = "splitContainer1";
      // 
      // splitContainer1.Panel1
      // 
      this.splitContainer1.Panel1.Controls.Add(this.lvPruefDef);
      // 
      // splitContainer1.Panel2
      // 
      this.splitContainer1.Panel2.Controls.Add(this.lvPruefSchritte);
      // 
      // lvPruefDef
      // 
      this.lvPruefDef.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
      resources.ApplyResources(this.lvPruefDef, "lvPruefDef");
      this.lvPruefDef.FullRowSelect = true;
      this.lvPruefDef.MultiSelect = false;
      this.lvPruefDef.Name = "lvPruefDef";
      this.lvPruefDef.OwnerDraw = true;
      this.lvPruefDef.UseCompatibleStateImageBehavior = false;
      this.lvPruefDef.View = System.Windows.Forms.View.Details;
      this.lvPruefDef.SelectedIndexChanged += new System.EventHandler(this.hudLvPruefDef_SelectedIndexChanged);
      this.lvPruefDef.DoubleClick += new System.EventHandler(this.lvPruefDef_DoubleClick);
      // 
      // columnHeader2
      // 
      resources.ApplyResources(this.columnHeader2, "columnHeader2");
      // 
      // lvPruefSchritte
      // 
      this.lvPruefSchritte.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
      resources.ApplyResources(this.lvPruefSchritte, "lvPruefSchritte");
      this.lvPruefSchritte.FullRowSelect = true;
      this.lvPruefSchritte.MultiSelect = false;
      this.lvPruefSchritte.Name = "lvPruefSchritte";
      this.lvPruefSchritte.OwnerDraw = true;
      this.lvPruefSchritte.UseCompatibleStateImageBehavior = false;
      this.lvPruefSchritte.View = System.Windows.Forms.View.Details;
      // 
      // columnHeader5
      // 
      resources.ApplyResources(this.columnHeader5, "columnHeader5");
      // 
      // columnHeader6
      // 
      resources.ApplyResources(this.columnHeader6, "columnHeader6");
      // 
      // columnHeader7
      // 
      resources.ApplyResources(this.columnHeader7, "columnHeader7");
      // 
      // Pruefdefinitionen
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.splitContainer1);
      this.Controls.Add(this.toolStripBenutzer);
      this.Name = "Pruefdefinitionen";
      this.Load += new System.EventHandler(this.Pruefdefinitionen_Load);
      this.toolStripBenutzer.ResumeLayout(false);
      this.toolStripBenutzer.PerformLayout();
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel2.ResumeLayout(false);
      this.splitContainer1.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.ToolStrip toolStripBenutzer;
    private System.Windows.Forms.ToolStripButton tsbShowWizard;
    private System.Windows.Forms.SplitContainer splitContainer1;
    private ZenraVo.CTR.ElnoNoListView lvPruefSchritte;
    private System.Windows.Forms.ColumnHeader columnHeader5;
    private System.Windows.Forms.ColumnHeader columnHeader6;
    private System.Windows.Forms.ColumnHeader columnHeader7;
    private ZenraVo.CTR.ElnoNoListView lvPruefDef;
    private System.Windows.Forms.ColumnHeader columnHeader2;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripTextBox txt_Suche;
    private System.Windows.Forms.ToolStripLabel toolStripLabel1;
  }
}
