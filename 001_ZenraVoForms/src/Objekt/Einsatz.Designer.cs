namespace ZenraVo.Forms.Objekt
{
    partial class Einsatz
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

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Einsatz));
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.gbHeader = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.llblBrandschaupflichtig = new System.Windows.Forms.LinkLabel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.llblObjektnummer = new System.Windows.Forms.LinkLabel();
            this.llblNutzungsart = new System.Windows.Forms.LinkLabel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.llblBezeichnung = new System.Windows.Forms.LinkLabel();
            this.llblStandortBezeichnung = new System.Windows.Forms.LinkLabel();
            this.pbTyp = new System.Windows.Forms.PictureBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.flow_pnl_OInfo = new System.Windows.Forms.FlowLayoutPanel();
            this.cm_ObjektDetails = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.maximierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label2 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lvDokumente = new System.Windows.Forms.ListView();
            this.cm_Dokumente = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.maximierenToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lvGefahrstoffe = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.cm_Gefahrstoffe = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.maximierenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.label4 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.flow_pnl_Auflagen = new System.Windows.Forms.FlowLayoutPanel();
            this.cm_Brandschau = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.maximierenToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.label3 = new System.Windows.Forms.Label();
            this.cmStripCloseTab = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.schließenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsNeuAnlage = new System.Windows.Forms.ToolStrip();
            this.tsBtnReport = new System.Windows.Forms.ToolStripButton();
            this.toolBarFunktionen = new System.Windows.Forms.ToolStrip();
            this.tsbtnClose = new System.Windows.Forms.ToolStripButton();
            this.pnlHeader.SuspendLayout();
            this.gbHeader.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTyp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.cm_ObjektDetails.SuspendLayout();
            this.panel3.SuspendLayout();
            this.cm_Dokumente.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.cm_Gefahrstoffe.SuspendLayout();
            this.panel4.SuspendLayout();
            this.cm_Brandschau.SuspendLayout();
            this.cmStripCloseTab.SuspendLayout();
            this.tsNeuAnlage.SuspendLayout();
            this.toolBarFunktionen.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlHeader.Controls.Add(this.gbHeader);
            resources.ApplyResources(this.pnlHeader, "pnlHeader");
            this.pnlHeader.Name = "pnlHeader";
            // 
            // gbHeader
            // 
            this.gbHeader.Controls.Add(this.flowLayoutPanel3);
            this.gbHeader.Controls.Add(this.flowLayoutPanel2);
            this.gbHeader.Controls.Add(this.flowLayoutPanel1);
            this.gbHeader.Controls.Add(this.pbTyp);
            resources.ApplyResources(this.gbHeader, "gbHeader");
            this.gbHeader.Name = "gbHeader";
            this.gbHeader.TabStop = false;
            // 
            // flowLayoutPanel3
            // 
            resources.ApplyResources(this.flowLayoutPanel3, "flowLayoutPanel3");
            this.flowLayoutPanel3.Controls.Add(this.llblBrandschaupflichtig);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            // 
            // llblBrandschaupflichtig
            // 
            resources.ApplyResources(this.llblBrandschaupflichtig, "llblBrandschaupflichtig");
            this.llblBrandschaupflichtig.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llblBrandschaupflichtig.LinkColor = System.Drawing.Color.Black;
            this.llblBrandschaupflichtig.Name = "llblBrandschaupflichtig";
            this.llblBrandschaupflichtig.TabStop = true;
            this.llblBrandschaupflichtig.VisitedLinkColor = System.Drawing.Color.Black;
            // 
            // flowLayoutPanel2
            // 
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Controls.Add(this.llblObjektnummer);
            this.flowLayoutPanel2.Controls.Add(this.llblNutzungsart);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // llblObjektnummer
            // 
            resources.ApplyResources(this.llblObjektnummer, "llblObjektnummer");
            this.llblObjektnummer.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llblObjektnummer.LinkColor = System.Drawing.Color.Black;
            this.llblObjektnummer.Name = "llblObjektnummer";
            this.llblObjektnummer.TabStop = true;
            this.llblObjektnummer.VisitedLinkColor = System.Drawing.Color.Black;
            // 
            // llblNutzungsart
            // 
            resources.ApplyResources(this.llblNutzungsart, "llblNutzungsart");
            this.llblNutzungsart.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llblNutzungsart.LinkColor = System.Drawing.Color.Black;
            this.llblNutzungsart.Name = "llblNutzungsart";
            this.llblNutzungsart.TabStop = true;
            this.llblNutzungsart.VisitedLinkColor = System.Drawing.Color.Black;
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.llblBezeichnung);
            this.flowLayoutPanel1.Controls.Add(this.llblStandortBezeichnung);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // llblBezeichnung
            // 
            resources.ApplyResources(this.llblBezeichnung, "llblBezeichnung");
            this.llblBezeichnung.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llblBezeichnung.LinkColor = System.Drawing.Color.Black;
            this.llblBezeichnung.Name = "llblBezeichnung";
            this.llblBezeichnung.TabStop = true;
            this.llblBezeichnung.VisitedLinkColor = System.Drawing.Color.Black;
            // 
            // llblStandortBezeichnung
            // 
            resources.ApplyResources(this.llblStandortBezeichnung, "llblStandortBezeichnung");
            this.llblStandortBezeichnung.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llblStandortBezeichnung.LinkColor = System.Drawing.Color.Black;
            this.llblStandortBezeichnung.Name = "llblStandortBezeichnung";
            this.llblStandortBezeichnung.TabStop = true;
            this.llblStandortBezeichnung.VisitedLinkColor = System.Drawing.Color.Black;
            // 
            // pbTyp
            // 
            this.pbTyp.Image = global::ZenraVo.Properties.Resources.objekte_03;
            resources.ApplyResources(this.pbTyp, "pbTyp");
            this.pbTyp.Name = "pbTyp";
            this.pbTyp.TabStop = false;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer3);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.flow_pnl_OInfo);
            this.panel1.Controls.Add(this.label2);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // flow_pnl_OInfo
            // 
            this.flow_pnl_OInfo.BackColor = System.Drawing.SystemColors.Window;
            this.flow_pnl_OInfo.ContextMenuStrip = this.cm_ObjektDetails;
            resources.ApplyResources(this.flow_pnl_OInfo, "flow_pnl_OInfo");
            this.flow_pnl_OInfo.Name = "flow_pnl_OInfo";
            this.flow_pnl_OInfo.DoubleClick += new System.EventHandler(this.flow_pnl_OInfo_DoubleClick);
            // 
            // cm_ObjektDetails
            // 
            this.cm_ObjektDetails.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.maximierenToolStripMenuItem});
            this.cm_ObjektDetails.Name = "cm_ObjektDetails";
            resources.ApplyResources(this.cm_ObjektDetails, "cm_ObjektDetails");
            // 
            // maximierenToolStripMenuItem
            // 
            this.maximierenToolStripMenuItem.Name = "maximierenToolStripMenuItem";
            resources.ApplyResources(this.maximierenToolStripMenuItem, "maximierenToolStripMenuItem");
            this.maximierenToolStripMenuItem.Click += new System.EventHandler(this.maximierenToolStripMenuItem_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.Control;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.lvDokumente);
            this.panel3.Controls.Add(this.label1);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // lvDokumente
            // 
            this.lvDokumente.Activation = System.Windows.Forms.ItemActivation.TwoClick;
            this.lvDokumente.BackColor = System.Drawing.SystemColors.Window;
            this.lvDokumente.ContextMenuStrip = this.cm_Dokumente;
            resources.ApplyResources(this.lvDokumente, "lvDokumente");
            this.lvDokumente.LargeImageList = this.imageList1;
            this.lvDokumente.Name = "lvDokumente";
            this.lvDokumente.SmallImageList = this.imageList1;
            this.lvDokumente.UseCompatibleStateImageBehavior = false;
            this.lvDokumente.DoubleClick += new System.EventHandler(this.lvDokumente_DoubleClick);
            this.lvDokumente.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvDokumente_MouseDoubleClick);
            // 
            // cm_Dokumente
            // 
            this.cm_Dokumente.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.maximierenToolStripMenuItem2});
            this.cm_Dokumente.Name = "cm_Dokumente";
            resources.ApplyResources(this.cm_Dokumente, "cm_Dokumente");
            // 
            // maximierenToolStripMenuItem2
            // 
            this.maximierenToolStripMenuItem2.Name = "maximierenToolStripMenuItem2";
            resources.ApplyResources(this.maximierenToolStripMenuItem2, "maximierenToolStripMenuItem2");
            this.maximierenToolStripMenuItem2.Click += new System.EventHandler(this.maximierenToolStripMenuItem2_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "200px-Gefahrendiamant.png");
            this.imageList1.Images.SetKeyName(1, "Dangclass3.png");
            this.imageList1.Images.SetKeyName(2, "Dangclass7.png");
            this.imageList1.Images.SetKeyName(3, "Diamant.png");
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // splitContainer3
            // 
            this.splitContainer3.BackColor = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.splitContainer3, "splitContainer3");
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.panel2);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.panel3);
            this.splitContainer3.Panel2.Controls.Add(this.panel4);
            this.splitContainer3.DoubleClick += new System.EventHandler(this.splitContainer3_DoubleClick);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.lvGefahrstoffe);
            this.panel2.Controls.Add(this.label4);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // lvGefahrstoffe
            // 
            this.lvGefahrstoffe.BackColor = System.Drawing.SystemColors.Window;
            this.lvGefahrstoffe.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lvGefahrstoffe.ContextMenuStrip = this.cm_Gefahrstoffe;
            resources.ApplyResources(this.lvGefahrstoffe, "lvGefahrstoffe");
            this.lvGefahrstoffe.LargeImageList = this.imageList1;
            this.lvGefahrstoffe.Name = "lvGefahrstoffe";
            this.lvGefahrstoffe.SmallImageList = this.imageList1;
            this.lvGefahrstoffe.UseCompatibleStateImageBehavior = false;
            this.lvGefahrstoffe.DoubleClick += new System.EventHandler(this.lvGefahrstoffe_DoubleClick);
            // 
            // cm_Gefahrstoffe
            // 
            this.cm_Gefahrstoffe.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.maximierenToolStripMenuItem1});
            this.cm_Gefahrstoffe.Name = "cm_Gefahrstoffe";
            resources.ApplyResources(this.cm_Gefahrstoffe, "cm_Gefahrstoffe");
            // 
            // maximierenToolStripMenuItem1
            // 
            this.maximierenToolStripMenuItem1.Name = "maximierenToolStripMenuItem1";
            resources.ApplyResources(this.maximierenToolStripMenuItem1, "maximierenToolStripMenuItem1");
            this.maximierenToolStripMenuItem1.Click += new System.EventHandler(this.maximierenToolStripMenuItem1_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.Control;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.flow_pnl_Auflagen);
            this.panel4.Controls.Add(this.label3);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // flow_pnl_Auflagen
            // 
            resources.ApplyResources(this.flow_pnl_Auflagen, "flow_pnl_Auflagen");
            this.flow_pnl_Auflagen.BackColor = System.Drawing.SystemColors.Window;
            this.flow_pnl_Auflagen.ContextMenuStrip = this.cm_Brandschau;
            this.flow_pnl_Auflagen.Name = "flow_pnl_Auflagen";
            this.flow_pnl_Auflagen.DoubleClick += new System.EventHandler(this.flow_pnl_Auflagen_DoubleClick);
            // 
            // cm_Brandschau
            // 
            this.cm_Brandschau.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.maximierenToolStripMenuItem3});
            this.cm_Brandschau.Name = "cm_Brandschau";
            resources.ApplyResources(this.cm_Brandschau, "cm_Brandschau");
            // 
            // maximierenToolStripMenuItem3
            // 
            this.maximierenToolStripMenuItem3.Name = "maximierenToolStripMenuItem3";
            resources.ApplyResources(this.maximierenToolStripMenuItem3, "maximierenToolStripMenuItem3");
            this.maximierenToolStripMenuItem3.Click += new System.EventHandler(this.maximierenToolStripMenuItem3_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cmStripCloseTab
            // 
            this.cmStripCloseTab.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.schließenToolStripMenuItem});
            this.cmStripCloseTab.Name = "contextMenuStrip1";
            resources.ApplyResources(this.cmStripCloseTab, "cmStripCloseTab");
            // 
            // schließenToolStripMenuItem
            // 
            this.schließenToolStripMenuItem.Image = global::ZenraVo.Properties.Resources.GlobalDelete;
            this.schließenToolStripMenuItem.Name = "schließenToolStripMenuItem";
            resources.ApplyResources(this.schließenToolStripMenuItem, "schließenToolStripMenuItem");
            this.schließenToolStripMenuItem.Click += new System.EventHandler(this.schließenToolStripMenuItem_Click);
            // 
            // tsNeuAnlage
            // 
            this.tsNeuAnlage.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsNeuAnlage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnReport});
            resources.ApplyResources(this.tsNeuAnlage, "tsNeuAnlage");
            this.tsNeuAnlage.Name = "tsNeuAnlage";
            // 
            // tsBtnReport
            // 
            this.tsBtnReport.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsBtnReport.Image = global::ZenraVo.Properties.Resources.GlobalPrint;
            resources.ApplyResources(this.tsBtnReport, "tsBtnReport");
            this.tsBtnReport.Name = "tsBtnReport";
            this.tsBtnReport.Click += new System.EventHandler(this.tsBtnReport_Click);
            // 
            // toolBarFunktionen
            // 
            this.toolBarFunktionen.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolBarFunktionen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnClose});
            resources.ApplyResources(this.toolBarFunktionen, "toolBarFunktionen");
            this.toolBarFunktionen.Name = "toolBarFunktionen";
            // 
            // tsbtnClose
            // 
            this.tsbtnClose.Image = global::ZenraVo.Properties.Resources.GlobalDelete;
            resources.ApplyResources(this.tsbtnClose, "tsbtnClose");
            this.tsbtnClose.Name = "tsbtnClose";
            this.tsbtnClose.Click += new System.EventHandler(this.tsbtnClose_Click);
            // 
            // Einsatz
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.tsNeuAnlage);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.toolBarFunktionen);
            this.Name = "Einsatz";
            this.TabPageContextMenuStrip = this.cmStripCloseTab;
            this.TabText = "Einsatz";
            this.Load += new System.EventHandler(this.Einsatz_Load);
            this.SizeChanged += new System.EventHandler(this.Einsatz_SizeChanged);
            this.pnlHeader.ResumeLayout(false);
            this.gbHeader.ResumeLayout(false);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTyp)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.cm_ObjektDetails.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.cm_Dokumente.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.cm_Gefahrstoffe.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.cm_Brandschau.ResumeLayout(false);
            this.cmStripCloseTab.ResumeLayout(false);
            this.tsNeuAnlage.ResumeLayout(false);
            this.tsNeuAnlage.PerformLayout();
            this.toolBarFunktionen.ResumeLayout(false);
            this.toolBarFunktionen.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ListView lvGefahrstoffe;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ListView lvDokumente;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FlowLayoutPanel flow_pnl_OInfo;
        private System.Windows.Forms.FlowLayoutPanel flow_pnl_Auflagen;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ContextMenuStrip cm_ObjektDetails;
        private System.Windows.Forms.ToolStripMenuItem maximierenToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip cm_Gefahrstoffe;
        private System.Windows.Forms.ToolStripMenuItem maximierenToolStripMenuItem1;
        private System.Windows.Forms.ContextMenuStrip cm_Dokumente;
        private System.Windows.Forms.ToolStripMenuItem maximierenToolStripMenuItem2;
        private System.Windows.Forms.ContextMenuStrip cm_Brandschau;
        private System.Windows.Forms.ToolStripMenuItem maximierenToolStripMenuItem3;
        private System.Windows.Forms.ContextMenuStrip cmStripCloseTab;
        private System.Windows.Forms.ToolStripMenuItem schließenToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ToolStrip tsNeuAnlage;
        private System.Windows.Forms.ToolStripButton tsBtnReport;
        private System.Windows.Forms.ToolStrip toolBarFunktionen;
        private System.Windows.Forms.ToolStripButton tsbtnClose;
        private System.Windows.Forms.GroupBox gbHeader;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.LinkLabel llblBrandschaupflichtig;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.LinkLabel llblBezeichnung;
        private System.Windows.Forms.LinkLabel llblStandortBezeichnung;
        private System.Windows.Forms.PictureBox pbTyp;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.LinkLabel llblObjektnummer;
        private System.Windows.Forms.LinkLabel llblNutzungsart;
    }
}
