namespace WeltaZo.Controls
{
  partial class Buchungsuebersicht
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
      WeifenLuo.WinFormsUI.Docking.DockPanelSkin dockPanelSkin1 = new WeifenLuo.WinFormsUI.Docking.DockPanelSkin();
      WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin autoHideStripSkin1 = new WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin();
      WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
      WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient1 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
      WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin dockPaneStripSkin1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin();
      WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient dockPaneStripGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient();
      WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient2 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
      WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient2 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
      WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient3 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
      WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient dockPaneStripToolWindowGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient();
      WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient4 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
      WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient5 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
      WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient3 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
      WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient6 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
      WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient7 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
      this.tsMain = new System.Windows.Forms.ToolStrip();
      this.tscbInaktive = new ZenraVo.CTR.HudToolStrip_Checkbox();
      this.tsbExport = new System.Windows.Forms.ToolStripButton();
      this.virtualTree1 = new ZenraVo.CTR.MiroVex();
      this.dockPanel1 = new WeifenLuo.WinFormsUI.Docking.DockPanel();
      this.tsMain.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.virtualTree1)).BeginInit();
      this.SuspendLayout();
      // 
      // tsMain
      // 
      this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscbInaktive,
            this.tsbExport});
      this.tsMain.Location = new System.Drawing.Point(0, 0);
      this.tsMain.Name = "tsMain";
      this.tsMain.Size = new System.Drawing.Size(756, 25);
      this.tsMain.TabIndex = 1;
      // 
      // tscbInaktive
      // 
      this.tscbInaktive.AutoToolTip = true;
      this.tscbInaktive.BackColor = System.Drawing.Color.Transparent;
      this.tscbInaktive.Checked = true;
      this.tscbInaktive.Name = "tscbInaktive";
      this.tscbInaktive.Size = new System.Drawing.Size(197, 22);
      this.tscbInaktive.Text = "Nur offene Buchungen anzeigen";
      this.tscbInaktive.OnCheckedChanged += new System.EventHandler(this.tscbInaktive_OnCheckedChanged);
      // 
      // tsbExport
      // 
      this.tsbExport.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.tsbExport.Image = global::WeltaZo.Properties.Resources.excel;
      this.tsbExport.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbExport.Name = "tsbExport";
      this.tsbExport.Size = new System.Drawing.Size(60, 22);
      this.tsbExport.Text = "Export";
      this.tsbExport.Click += new System.EventHandler(this.tsbExport_Click);
      // 
      // virtualTree1
      // 
      this.virtualTree1.AllowDrop = true;
      this.virtualTree1.ClipboardInsertActive = false;
      this.virtualTree1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.virtualTree1.LineColor = System.Drawing.Color.Gray;
      this.virtualTree1.Location = new System.Drawing.Point(0, 25);
      this.virtualTree1.Name = "VirtualTree1";
      this.virtualTree1.RowOddStyle.BorderWidth = 1;
      this.virtualTree1.RowSelectedStyle.BorderRadius = 1;
      this.virtualTree1.RowSelectedUnfocusedStyle.BorderWidth = 1;
      this.virtualTree1.RowStyle.BorderWidth = 1;
      this.virtualTree1.SelektionsSuche = false;
      this.virtualTree1.ShowColumnOptions = false;
      this.virtualTree1.ShowRootRow = false;
      this.virtualTree1.Size = new System.Drawing.Size(756, 532);
      this.virtualTree1.TabIndex = 4;
      this.virtualTree1.UseCellWidgets = true;
      this.virtualTree1.UserRights = null;
      // 
      // dockPanel1
      // 
      this.dockPanel1.ActiveAutoHideContent = null;
      this.dockPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dockPanel1.DockBackColor = System.Drawing.SystemColors.Control;
      this.dockPanel1.DockLeftPortion = 295D;
      this.dockPanel1.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingSdi;
      this.dockPanel1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
      this.dockPanel1.Location = new System.Drawing.Point(0, 25);
      this.dockPanel1.Name = "dockPanel1";
      this.dockPanel1.Size = new System.Drawing.Size(756, 532);
      dockPanelGradient1.EndColor = System.Drawing.SystemColors.ControlLight;
      dockPanelGradient1.StartColor = System.Drawing.SystemColors.ControlLight;
      autoHideStripSkin1.DockStripGradient = dockPanelGradient1;
      tabGradient1.EndColor = System.Drawing.SystemColors.Control;
      tabGradient1.StartColor = System.Drawing.SystemColors.Control;
      tabGradient1.TextColor = System.Drawing.SystemColors.ControlDarkDark;
      autoHideStripSkin1.TabGradient = tabGradient1;
      dockPanelSkin1.AutoHideStripSkin = autoHideStripSkin1;
      tabGradient2.EndColor = System.Drawing.SystemColors.ControlLightLight;
      tabGradient2.StartColor = System.Drawing.SystemColors.ControlLightLight;
      tabGradient2.TextColor = System.Drawing.SystemColors.ControlText;
      dockPaneStripGradient1.ActiveTabGradient = tabGradient2;
      dockPanelGradient2.EndColor = System.Drawing.SystemColors.Control;
      dockPanelGradient2.StartColor = System.Drawing.SystemColors.Control;
      dockPaneStripGradient1.DockStripGradient = dockPanelGradient2;
      tabGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
      tabGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
      tabGradient3.TextColor = System.Drawing.SystemColors.ControlText;
      dockPaneStripGradient1.InactiveTabGradient = tabGradient3;
      dockPaneStripSkin1.DocumentGradient = dockPaneStripGradient1;
      tabGradient4.EndColor = System.Drawing.SystemColors.ActiveCaption;
      tabGradient4.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
      tabGradient4.StartColor = System.Drawing.SystemColors.GradientActiveCaption;
      tabGradient4.TextColor = System.Drawing.SystemColors.ActiveCaptionText;
      dockPaneStripToolWindowGradient1.ActiveCaptionGradient = tabGradient4;
      tabGradient5.EndColor = System.Drawing.SystemColors.Control;
      tabGradient5.StartColor = System.Drawing.SystemColors.Control;
      tabGradient5.TextColor = System.Drawing.SystemColors.ControlText;
      dockPaneStripToolWindowGradient1.ActiveTabGradient = tabGradient5;
      dockPanelGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
      dockPanelGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
      dockPaneStripToolWindowGradient1.DockStripGradient = dockPanelGradient3;
      tabGradient6.EndColor = System.Drawing.SystemColors.GradientInactiveCaption;
      tabGradient6.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
      tabGradient6.StartColor = System.Drawing.SystemColors.GradientInactiveCaption;
      tabGradient6.TextColor = System.Drawing.SystemColors.ControlText;
      dockPaneStripToolWindowGradient1.InactiveCaptionGradient = tabGradient6;
      tabGradient7.EndColor = System.Drawing.Color.Transparent;
      tabGradient7.StartColor = System.Drawing.Color.Transparent;
      tabGradient7.TextColor = System.Drawing.SystemColors.ControlDarkDark;
      dockPaneStripToolWindowGradient1.InactiveTabGradient = tabGradient7;
      dockPaneStripSkin1.ToolWindowGradient = dockPaneStripToolWindowGradient1;
      dockPanelSkin1.DockPaneStripSkin = dockPaneStripSkin1;
      this.dockPanel1.Theme = new WeifenLuo.WinFormsUI.Docking.PlainTheme(dockPanelSkin1);
      this.dockPanel1.TabIndex = 5;
      // 
      // Buchungsuebersicht
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.dockPanel1);
      this.Controls.Add(this.virtualTree1);
      this.Controls.Add(this.tsMain);
      this.Name = "Buchungsuebersicht";
      this.Size = new System.Drawing.Size(756, 557);
      this.Load += new System.EventHandler(this.Buchungsuebersicht_Load);
      this.tsMain.ResumeLayout(false);
      this.tsMain.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.virtualTree1)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    private System.Windows.Forms.ToolStrip tsMain;
    private ZenraVo.CTR.MiroVex virtualTree1;
    private WeifenLuo.WinFormsUI.Docking.DockPanel dockPanel1;
    private ZenraVo.CTR.HudToolStrip_Checkbox tscbInaktive;
    private System.Windows.Forms.ToolStripButton tsbExport;
  }
}
