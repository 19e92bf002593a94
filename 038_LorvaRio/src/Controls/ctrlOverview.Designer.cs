using LorvaRio.Properties;
namespace LorvaRio.Controls
{
    partial class ctrlOverview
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlOverview));
            WeifenLuo.WinFormsUI.Docking.DockPanelSkin dockPanelSkin1 = new WeifenLuo.WinFormsUI.Docking.DockPanelSkin();
            WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin autoHideStripSkin1 = new WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient1 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin dockPaneStripSkin1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient dockPaneStripGradient2 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient3 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient2 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient4 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient dockPaneStripToolWindowGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient5 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient6 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient3 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient7 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient8 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            dockPanel1 = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            tslblHeader = new System.Windows.Forms.ToolStripLabel();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            tsbtnRefresh = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            tsbtnPagingSize = new System.Windows.Forms.ToolStripDropDownButton();
            toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            _tsbtnPagingSize = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            tslblNavigation = new System.Windows.Forms.ToolStripLabel();
            tsbtnPagingLeft = new System.Windows.Forms.ToolStripButton();
            tslblPaging = new System.Windows.Forms.ToolStripLabel();
            tsbtnPagingRight = new System.Windows.Forms.ToolStripButton();
            virtualTree1 = new ZenraVo.CTR.InventarTree.InventarTree();
            statusStrip1 = new System.Windows.Forms.StatusStrip();
            toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(virtualTree1)).BeginInit();
            statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dockPanel1
            // 
            dockPanel1.ActiveAutoHideContent = null;
            resources.ApplyResources(dockPanel1, "dockPanel1");
            dockPanel1.DockBackColor = System.Drawing.SystemColors.Control;
            dockPanel1.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingSdi;
            dockPanel1.Name = "dockPanel1";
            dockPanel1.Size = new System.Drawing.Size(706, 283);
            // 
            // autoHideStripSkin1
            // 
            dockPanelGradient1.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient1.StartColor = System.Drawing.SystemColors.ControlLight;
            autoHideStripSkin1.DockStripGradient = dockPanelGradient1;
            tabGradient1.EndColor = System.Drawing.SystemColors.Control;
            tabGradient1.StartColor = System.Drawing.SystemColors.Control;
            tabGradient1.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            autoHideStripSkin1.TabGradient = tabGradient1;
            dockPanelSkin1.AutoHideStripSkin = autoHideStripSkin1;
            tabGradient3.EndColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient3.StartColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient3.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient2.ActiveTabGradient = tabGradient3;
            dockPanelGradient2.EndColor = System.Drawing.SystemColors.Control;
            dockPanelGradient2.StartColor = System.Drawing.SystemColors.Control;
            dockPaneStripGradient2.DockStripGradient = dockPanelGradient2;
            tabGradient4.EndColor = System.Drawing.SystemColors.ControlLight;
            tabGradient4.StartColor = System.Drawing.SystemColors.ControlLight;
            tabGradient4.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient2.InactiveTabGradient = tabGradient4;
            dockPaneStripSkin1.DocumentGradient = dockPaneStripGradient2;
            tabGradient5.EndColor = System.Drawing.SystemColors.ActiveCaption;
            tabGradient5.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient5.StartColor = System.Drawing.SystemColors.GradientActiveCaption;
            tabGradient5.TextColor = System.Drawing.SystemColors.ActiveCaptionText;
            dockPaneStripToolWindowGradient1.ActiveCaptionGradient = tabGradient5;
            tabGradient6.EndColor = System.Drawing.SystemColors.Control;
            tabGradient6.StartColor = System.Drawing.SystemColors.Control;
            tabGradient6.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripToolWindowGradient1.ActiveTabGradient = tabGradient6;
            dockPanelGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
            dockPaneStripToolWindowGradient1.DockStripGradient = dockPanelGradient3;
            tabGradient7.EndColor = System.Drawing.SystemColors.GradientInactiveCaption;
            tabGradient7.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient7.StartColor = System.Drawing.SystemColors.GradientInactiveCaption;
            tabGradient7.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripToolWindowGradient1.InactiveCaptionGradient = tabGradient7;
            tabGradient8.EndColor = System.Drawing.Color.Transparent;
            tabGradient8.StartColor = System.Drawing.Color.Transparent;
            tabGradient8.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            dockPaneStripToolWindowGradient1.InactiveTabGradient = tabGradient8;
            dockPaneStripSkin1.ToolWindowGradient = dockPaneStripToolWindowGradient1;
            dockPanelSkin1.DockPaneStripSkin = dockPaneStripSkin1;
            dockPanel1.Theme = new WeifenLuo.WinFormsUI.Docking.PlainTheme(dockPanelSkin1);
            // 
            // toolStrip1
            // 
            toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            tslblHeader,
            toolStripSeparator1,
            tsbtnRefresh,
            toolStripSeparator3,
            tsbtnPagingSize,
            toolStripSeparator2,
            tslblNavigation,
            tsbtnPagingLeft,
            tslblPaging,
            tsbtnPagingRight});
            resources.ApplyResources(toolStrip1, "toolStrip1");
            toolStrip1.Name = "toolStrip1";
            // 
            // tslblHeader
            // 
            tslblHeader.Name = "tslblHeader";
            resources.ApplyResources(tslblHeader, "tslblHeader");
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbtnRefresh
            // 
            tsbtnRefresh.Image = global::LorvaRio.Properties.Resources.arrow_refresh;
            resources.ApplyResources(tsbtnRefresh, "tsbtnRefresh");
            tsbtnRefresh.Name = "tsbtnRefresh";
            tsbtnRefresh.Click += new System.EventHandler(btnRefresh_Click);
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(toolStripSeparator3, "toolStripSeparator3");
            // 
            // tsbtnPagingSize
            // 
            tsbtnPagingSize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            tsbtnPagingSize.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toolStripMenuItem5,
            _tsbtnPagingSize,
            toolStripMenuItem3,
            toolStripMenuItem2});
            resources.ApplyResources(tsbtnPagingSize, "tsbtnPagingSize");
            tsbtnPagingSize.Name = "tsbtnPagingSize";
            // 
            // toolStripMenuItem5
            // 
            toolStripMenuItem5.Name = "toolStripMenuItem5";
            resources.ApplyResources(toolStripMenuItem5, "toolStripMenuItem5");
            toolStripMenuItem5.Click += new System.EventHandler(_tsbtnPagingSize_Click);
            // 
            // _tsbtnPagingSize
            // 
            _tsbtnPagingSize.Name = "_tsbtnPagingSize";
            resources.ApplyResources(_tsbtnPagingSize, "_tsbtnPagingSize");
            _tsbtnPagingSize.Click += new System.EventHandler(_tsbtnPagingSize_Click);
            // 
            // toolStripMenuItem3
            // 
            toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(toolStripMenuItem3, "toolStripMenuItem3");
            toolStripMenuItem3.Click += new System.EventHandler(_tsbtnPagingSize_Click);
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.Checked = true;
            toolStripMenuItem2.CheckState = System.Windows.Forms.CheckState.Checked;
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(toolStripMenuItem2, "toolStripMenuItem2");
            toolStripMenuItem2.Click += new System.EventHandler(_tsbtnPagingSize_Click);
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(toolStripSeparator2, "toolStripSeparator2");
            // 
            // tslblNavigation
            // 
            tslblNavigation.Name = "tslblNavigation";
            resources.ApplyResources(tslblNavigation, "tslblNavigation");
            // 
            // tsbtnPagingLeft
            // 
            tsbtnPagingLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbtnPagingLeft.Image = global::LorvaRio.Properties.Resources.DataContainer_MovePreviousHS;
            resources.ApplyResources(tsbtnPagingLeft, "tsbtnPagingLeft");
            tsbtnPagingLeft.Name = "tsbtnPagingLeft";
            tsbtnPagingLeft.Click += new System.EventHandler(tsbtnPagingLeft_Click);
            // 
            // tslblPaging
            // 
            tslblPaging.Name = "tslblPaging";
            resources.ApplyResources(tslblPaging, "tslblPaging");
            // 
            // tsbtnPagingRight
            // 
            tsbtnPagingRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbtnPagingRight.Image = global::LorvaRio.Properties.Resources.DataContainer_MoveNextHS;
            resources.ApplyResources(tsbtnPagingRight, "tsbtnPagingRight");
            tsbtnPagingRight.Name = "tsbtnPagingRight";
            tsbtnPagingRight.Click += new System.EventHandler(tsbtnPagingRight_Click);
            // 
            // virtualTree1
            // 
            virtualTree1.AllowDrop = true;
            virtualTree1.AllowIndividualRowResize = false;
            virtualTree1.ClipboardInsertActive = false;
            resources.ApplyResources(virtualTree1, "virtualTree1");
            virtualTree1.LineColor = System.Drawing.SystemColors.ControlDark;
            virtualTree1.Name = "virtualTree1";
            virtualTree1.RowEvenStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
            virtualTree1.RowEvenStyle.BorderWidth = 1;
            virtualTree1.RowOddStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
            virtualTree1.RowOddStyle.BorderWidth = 1;
            virtualTree1.RowSelectedStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
            virtualTree1.RowSelectedStyle.BorderWidth = 1;
            virtualTree1.RowSelectedUnfocusedStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
            virtualTree1.RowStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
            virtualTree1.RowStyle.BorderWidth = 1;
            virtualTree1.SelektionsSuche = false;
            virtualTree1.ShowColumnOptions = false;
            virtualTree1.ShowRootRow = false;
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toolStripStatusLabel1,
            toolStripStatusLabel2});
            resources.ApplyResources(statusStrip1, "statusStrip1");
            statusStrip1.Name = "statusStrip1";
            statusStrip1.SizingGrip = false;
            // 
            // toolStripStatusLabel1
            // 
            toolStripStatusLabel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            toolStripStatusLabel1.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            resources.ApplyResources(toolStripStatusLabel1, "toolStripStatusLabel1");
            // 
            // toolStripStatusLabel2
            // 
            toolStripStatusLabel2.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            resources.ApplyResources(toolStripStatusLabel2, "toolStripStatusLabel2");
            // 
            // ctrlOverview
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(dockPanel1);
            this.Controls.Add(statusStrip1);
            this.Controls.Add(toolStrip1);
            this.Name = "ctrlOverview";
            this.Load += new System.EventHandler(ctrlOverview_Load);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(virtualTree1)).EndInit();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Data.DataView viewData;
        private System.Data.DataSet dsData;
        ZenraVo.CTR.Filter.FilterWarengruppen filterWarengruppen = null;
        private WeifenLuo.WinFormsUI.Docking.DockContent dcWarengruppen = null;
        private ZenraVo.CTR.VirtualTreeBuilderInventar virtualTreeBuilder;
        private ZenraVo.BLL.InventarSearchParameter _cp = null;
        private int currentInventarPageIndex = 1;
        private int inventarCount;
        private int inventarPages;

        private WeifenLuo.WinFormsUI.Docking.DockPanel dockPanel1;
        private ZenraVo.CTR.InventarTree.InventarTree virtualTree1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel tslblHeader;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripDropDownButton tsbtnPagingSize;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem _tsbtnPagingSize;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel tslblNavigation;
        private System.Windows.Forms.ToolStripButton tsbtnPagingLeft;
        private System.Windows.Forms.ToolStripLabel tslblPaging;
        private System.Windows.Forms.ToolStripButton tsbtnPagingRight;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;

    }
}
