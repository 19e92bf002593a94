namespace ZenraVo.Forms.Verwaltung2.App
{
    partial class AppWarengruppen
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppWarengruppen));
            this.toolStripHeader = new System.Windows.Forms.ToolStrip();
            this.tsbtnSpeichern = new System.Windows.Forms.ToolStripButton();
            this.pnlDGV = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.hudlvGeraete = new ZenraVo.CTR.ElnoNoListView();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblBenutzer = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblFirmware = new System.Windows.Forms.Label();
            this.lblModell = new System.Windows.Forms.Label();
            this.lblLogin = new System.Windows.Forms.Label();
            this.toolStripHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.panel1.SuspendLayout();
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
            this.tsbtnSpeichern.Image = global::ZenraVo.Properties.Resources.GlobalSave;
            resources.ApplyResources(this.tsbtnSpeichern, "tsbtnSpeichern");
            this.tsbtnSpeichern.Name = "tsbtnSpeichern";
            this.tsbtnSpeichern.Click += new System.EventHandler(this.tsbtnSpeichern_Click);
            // 
            // pnlDGV
            // 
            resources.ApplyResources(this.pnlDGV, "pnlDGV");
            this.pnlDGV.Name = "pnlDGV";
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.hudlvGeraete);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer3);
            // 
            // hudlvGeraete
            // 
            resources.ApplyResources(this.hudlvGeraete, "hudlvGeraete");
            this.hudlvGeraete.FullRowSelect = true;
            this.hudlvGeraete.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("hudlvGeraete.Groups"))),
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("hudlvGeraete.Groups1"))),
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("hudlvGeraete.Groups2")))});
            this.hudlvGeraete.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.hudlvGeraete.MultiSelect = false;
            this.hudlvGeraete.Name = "hudlvGeraete";
            this.hudlvGeraete.OwnerDraw = true;
            this.hudlvGeraete.UseCompatibleStateImageBehavior = false;
            this.hudlvGeraete.View = System.Windows.Forms.View.Details;
            this.hudlvGeraete.SelectedIndexChanged += new System.EventHandler(this.hudlvGeraete_SelectedIndexChanged);
            // 
            // splitContainer3
            // 
            resources.ApplyResources(this.splitContainer3, "splitContainer3");
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.pnlDGV);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblLogin);
            this.panel1.Controls.Add(this.lblBenutzer);
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Controls.Add(this.lblFirmware);
            this.panel1.Controls.Add(this.lblModell);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // lblBenutzer
            // 
            resources.ApplyResources(this.lblBenutzer, "lblBenutzer");
            this.lblBenutzer.Name = "lblBenutzer";
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // lblFirmware
            // 
            resources.ApplyResources(this.lblFirmware, "lblFirmware");
            this.lblFirmware.Name = "lblFirmware";
            // 
            // lblModell
            // 
            resources.ApplyResources(this.lblModell, "lblModell");
            this.lblModell.Name = "lblModell";
            // 
            // lblLogin
            // 
            resources.ApplyResources(this.lblLogin, "lblLogin");
            this.lblLogin.Name = "lblLogin";
            // 
            // AppWarengruppen
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStripHeader);
            this.Name = "AppWarengruppen";
            this.toolStripHeader.ResumeLayout(false);
            this.toolStripHeader.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStripHeader;
        private System.Windows.Forms.Panel pnlDGV;
        private System.Windows.Forms.ToolStripButton tsbtnSpeichern;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label lblBenutzer;
        private System.Windows.Forms.Label lblFirmware;
        private System.Windows.Forms.Label lblModell;
        private System.Windows.Forms.Label lblName;
        private ZenraVo.CTR.ElnoNoListView hudlvGeraete;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblLogin;
    }
}
