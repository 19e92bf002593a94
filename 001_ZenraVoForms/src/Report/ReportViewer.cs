/*
 * A dockable window that shows a report in a Microsoft ReportViewer control, with a header panel,
 * a toolbar close button and a tab context menu. Each loadReport overload forwards to
 * GlobalData.Reports.loadReport, passing the embedded viewer by ref together with null for an
 * omitted parameter table or data set, then brings the viewer to the front. When the form loads,
 * the viewer's printer is set to GlobalData.PrinterNameDefault and the report is refreshed.
 */
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using System.Collections.Generic;
using System.Collections;
using System.Data;

namespace ZenraVo.Forms.Report
{
	/// <summary>
	/// Summary description for ReportViewer.
	/// </summary>
	public class ReportViewer : WeifenLuo.WinFormsUI.Docking.DockContent
	{
		private System.Windows.Forms.Panel panelHeader;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem schließenToolStripMenuItem;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
		private System.Windows.Forms.ToolStrip toolBarFunktionen;
		private System.Windows.Forms.ToolStripButton tsbtnClose;

    /// <summary>
    /// Returns a fixed German message saying the report cannot be displayed and that the
    /// ReportViewer component may not be installed correctly.
    /// </summary>
    public static string GetReportViewerErrText()
    {
      return "Der Bericht kann nicht dargestellt werden! \r\nDie ReportViewer Komponente ist möglicherweise nicht richtig installiert.";
    }

		public ReportViewer()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Replaces the designer-assigned Name "ReportViewer" with one ending in the current
			// tick count, so report windows opened at different moments get different names.
			this.Name = "ReportViewer-" + System.DateTime.Now.Ticks.ToString();
			
			reportViewer1.BringToFront();
		}

		public void loadReport(string strReportName,
														System.Data.DataSet ds,
														System.Collections.Hashtable htParams,
														bool pPrintPreview,
														int iExemplare)
		{
			// The viewer field is passed by ref, so GlobalData.Reports.loadReport can replace the
			// field's control reference as well as configure it.
			GlobalData.Reports.loadReport(ref reportViewer1,
															strReportName,
															htParams,
															ds,
															pPrintPreview,
															iExemplare);
      reportViewer1.BringToFront();
		}

    /// <summary>
    /// Overload without a data set: null goes in the data set position of the shared call.
    /// </summary>
    public void loadReport(string strReportName,
                            Hashtable htParams,
                            bool pPrintPreview,
                            int iExemplare)
    {
        GlobalData.Reports.loadReport(ref reportViewer1,
                                                            strReportName,
                                                            htParams,
                                                            null,
                                                            pPrintPreview,
                                                            iExemplare);
        reportViewer1.BringToFront();
    }

		/// <summary>
		/// Overload without parameters: null goes in the parameter table position.
		/// </summary>
		public void loadReport(string strReportName,
														System.Data.DataSet ds,
														bool pPrintPreview,
														int iExemplare)
		{
			GlobalData.Reports.loadReport(ref reportViewer1,
															strReportName,
															null,
															ds,
															pPrintPreview,
															iExemplare);
      reportViewer1.BringToFront();
		}

		public void loadReport(string strReportName,
														bool pPrintPreview,
														int iExemplare)
		{
			GlobalData.Reports.loadReport(ref reportViewer1,
															strReportName,
															null,
															null,
															pPrintPreview,
															iExemplare);
      reportViewer1.BringToFront();
		}

    /// <summary>
    /// Single-copy overload: both tables are null and the copy count is fixed at 1.
    /// </summary>
    public void loadReport(string strReportName,
                            bool pPrintPreview)
		{
			GlobalData.Reports.loadReport(ref reportViewer1,
															strReportName,
															null,
															null,
															pPrintPreview,
															1);
      reportViewer1.BringToFront();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportViewer));
      this.panelHeader = new System.Windows.Forms.Panel();
      this.label1 = new System.Windows.Forms.Label();
      this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.schließenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
      this.toolBarFunktionen = new System.Windows.Forms.ToolStrip();
      this.tsbtnClose = new System.Windows.Forms.ToolStripButton();
      this.panelHeader.SuspendLayout();
      this.contextMenuStrip1.SuspendLayout();
      this.toolBarFunktionen.SuspendLayout();
      this.SuspendLayout();
      // 
      // panelHeader
      // 
      this.panelHeader.BackColor = System.Drawing.SystemColors.Control;
      this.panelHeader.Controls.Add(this.label1);
      resources.ApplyResources(this.panelHeader, "panelHeader");
      this.panelHeader.Name = "panelHeader";
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.ForeColor = System.Drawing.Color.Black;
      this.label1.Name = "label1";
      // 
      // contextMenuStrip1
      // 
      this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.schließenToolStripMenuItem});
      this.contextMenuStrip1.Name = "contextMenuStrip1";
      resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
      // 
      // schließenToolStripMenuItem
      // 
      this.schließenToolStripMenuItem.Name = "schließenToolStripMenuItem";
      resources.ApplyResources(this.schließenToolStripMenuItem, "schließenToolStripMenuItem");
      this.schließenToolStripMenuItem.Click += new System.EventHandler(this.schließenToolStripMenuItem_Click);
      // 
      // reportViewer1
      // 
      resources.ApplyResources(this.reportViewer1, "reportViewer1");
      this.reportViewer1.Name = "reportViewer1";
      this.reportViewer1.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.FullPage;
      this.reportViewer1.Print += new Microsoft.Reporting.WinForms.ReportPrintEventHandler(this.reportViewer1_Print);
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
      // ReportViewer
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.reportViewer1);
      this.Controls.Add(this.panelHeader);
      this.Controls.Add(this.toolBarFunktionen);
      this.DoubleBuffered = true;
      this.Name = "ReportViewer";
      this.TabPageContextMenuStrip = this.contextMenuStrip1;
      this.TabText = "Bericht: Inventarübersicht";
      this.Load += new System.EventHandler(this.ReportViewer_Load);
      this.panelHeader.ResumeLayout(false);
      this.panelHeader.PerformLayout();
      this.contextMenuStrip1.ResumeLayout(false);
      this.toolBarFunktionen.ResumeLayout(false);
      this.toolBarFunktionen.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// The tab's context menu item and the toolbar button below both just close the form.
		/// </summary>
		private void schließenToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

    private void ReportViewer_Load(object sender, System.EventArgs e)
    {
      // The printer is set from the global default before RefreshReport, so the viewer's print
      // settings use it.
      this.reportViewer1.PrinterSettings.PrinterName = GlobalData.PrinterNameDefault;
      reportViewer1.RefreshReport();
    }

    private void reportViewer1_Print(object sender, System.ComponentModel.CancelEventArgs e)
    {
    }

    private void tsbtnClose_Click(object sender, System.EventArgs e)
    {
      this.Close();
    }

	}
}
