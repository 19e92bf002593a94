/*
 * A user control that keeps a database list of report-server reports in step with the server and
 * shows that list in a tree. The constructor builds the web service proxy and sets its URL and
 * credentials from the assembly's own config file. setDAL must run before the control loads,
 * because every data method goes through the ReportDB it creates. aktualisiereDaten lists the
 * server catalog recursively, adds database rows for new reports and deletes rows for names it has
 * not seen on the server. fillVirtualTree then rebinds the tree through the shared DataView. The
 * toolbar buttons open a management dialog or remove an assignment for the selected row.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Text;
using System.Net;
using System.Collections.Generic;
using System.Configuration;

using ZenraVo.ITF;
using System.Reflection;
using MivaLia.ReportService1;
using ZenraVo.DAL;
using ZenraVo.BLL.Reports;


namespace MivaLia.Verwaltung
{
	public class vServerReports : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Null until setDAL is called, so Load, the refresh and every button handler depend on
        /// that call coming first.
        /// </summary>
        ReportDB ReportDB;
        DataAccessSQLClient dal;
        /// <summary>
        /// One DataView is reused for the life of the control. fillVirtualTree swaps its Table, and
        /// the new-report dialog receives view.Table as the list currently shown.
        /// </summary>
        DataView view;
        ReportingService Service;
        /// <summary>
        /// Dotted report names seen on the server during any refresh of this control; it is added
        /// to but never cleared, so it grows across refreshes.
        /// </summary>
        private List<string> reportPaths;
        /// <summary>
        /// Report names as stored in the database. It is rebuilt on each forced refresh and shrinks
        /// as rows for names not seen on the server are deleted.
        /// </summary>
        private List<string> reportsElnoNo;

		#region ui elements
		private System.Windows.Forms.ToolStrip toolbar;
        private System.Windows.Forms.ToolStripButton tsbtnBerichtBearbeiten;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbtnReportLoeschen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ListView lvBerichte;
		private System.Windows.Forms.ColumnHeader colModul;
		private System.Windows.Forms.ColumnHeader colBereich;
		private System.Windows.Forms.ColumnHeader colGruppierung;
		private System.Windows.Forms.ColumnHeader colName;
		private System.Windows.Forms.ImageList imageList1;
		private MivaLia.CTR.VTServerReports VirtualTree1;
		#endregion
        private ToolStripButton tsBtnAktualisieren;
        private ToolStripLabel lblSuche;
        private ToolStripTextBox txtSuche;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbtnNeuerBericht;
        private ToolStripSeparator toolStripSeparator4;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Service must exist before readConfig runs, because readConfig writes its Url and
		/// credentials.
		/// </summary>
		public vServerReports()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
            view = new DataView();
            Service = new ReportService1.ReportingService();
            readConfig();
            reportPaths = new List<string>();
		}

        /// <summary>
        /// Reads the config file named after the manifest module plus ".config" (a module
        /// MivaLia.exe maps to MivaLia.exe.config). If the URL key is missing, its null entry
        /// throws; the catch reports the error as fatal and Service keeps its previous Url.
        /// </summary>
        private void readConfig()
        {
            try
            {
                ExeConfigurationFileMap map = new ExeConfigurationFileMap();
                Assembly ThisExe = System.Reflection.Assembly.GetAssembly(GetType());
                map.ExeConfigFilename = ThisExe.ManifestModule.Name + ".config";
                Configuration config = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
                Service.Url = config.AppSettings.Settings["URL"].Value;
                //fuer einloggen
                if (config.AppSettings.Settings["User"] != null && Convert.ToString(config.AppSettings.Settings["User"].Value).Length > 0
                    && config.AppSettings.Settings["Password"] != null && Convert.ToString(config.AppSettings.Settings["Password"].Value).Length > 0)
                {
                    // Reached only when both User and Password exist and are non-empty; one
                    // missing or empty value falls back to the process's default Windows
                    // credentials below.
                    string user = config.AppSettings.Settings["User"].Value.ToString();
                    string password = config.AppSettings.Settings["Password"].Value.ToString();

                    Service.UseDefaultCredentials = false;
                    Service.Credentials = new NetworkCredential(user, password);
                }
                else
                {
                    Service.UseDefaultCredentials = true;
                    Service.Credentials = CredentialCache.DefaultCredentials;
                }
               
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa hduivEx = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Fatal, ex);
                new GarbeRa.GarbeRaHandler().Handle(hduivEx);
            }
        }
		/// <summary>
		/// Must be called before the control loads; the ReportDB built here serves every query,
		/// insert and delete in this control.
		/// </summary>
		public void setDAL( DataAccessSQLClient dal )
		{
			this.dal = dal;
            ReportDB = new ReportDB(this.dal);
		}

        /// <summary>
        /// Non-empty search text gets a trailing "%", so "Umsatz" becomes the prefix pattern
        /// "Umsatz%"; empty text loads all reports. Rebinding the view refreshes the tree; callers
        /// ignore the returned table.
        /// </summary>
        private DataTable fillVirtualTree()
        {
            DataTable res;
            if (txtSuche.Text != null && txtSuche.Text.Length > 0)
                res = ReportDB.getServerReports(txtSuche.Text + "%");
            else
                res = ReportDB.getServerReports();
            view.Table = res;
            VirtualTree1.DataSource = view;
            return res;
        }
       
        private void vServerReports_SizeChanged(object sender, EventArgs e)
        {
            reorderColumnSize();
        }
        private void reorderColumnSize()
        {
            // Integer division splits the width evenly: 410 pixels over 4 columns gives 102 each
            // and leaves 2 unused. The designer adds four columns, so the count is not zero.
            int i = this.Width / lvBerichte.Columns.Count;
            foreach (ColumnHeader c in lvBerichte.Columns)
            {
                c.Width = i;
            }
        }
        private void vServerReports_Load(object sender, EventArgs e)
        {
            // Columns are configured before the first data binding.
            VirtualTree1.SetColumns_Verwaltung();
            fillVirtualTree();
        }
        /// <summary>
        /// With force false, the user is asked first and a No answer does nothing; with force true,
        /// the sync runs without asking.
        /// </summary>
        private void aktualisiereDaten(bool force)
        {
            if (!force)
            {
                force = (MessageBox.Show(GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen1", GlobalData.Host.CultureInfo), GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen2", GlobalData.Host.CultureInfo), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
            }
            if (force)
            {
                //vorhandene Berichte holen
                DataTable vorhandeneBerichte = ReportDB.getServerReportsTotal();
                // Rebuilt from the full database list, skipping null names, so it is the baseline
                // the server catalog is compared against.
                reportsElnoNo = new List<string>();
                foreach (DataRow row in vorhandeneBerichte.Rows)
                {
                    if (row["ServerReportName"] != DBNull.Value)
                    {
                        string reportPath = row["ServerReportName"].ToString();
                        reportsElnoNo.Add(reportPath);
                    }
                }

                GlobalData.frmWait.setMessage(GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen3", GlobalData.Host.CultureInfo));
                // Lets the UI process pending messages before the blocking web call.
                Application.DoEvents();
                GlobalData.frmWait.Show();
                bool geklappt = false;
                CatalogItem[] result = null;
                try
                {
                    // Recursive listing from the root. Any exception is swallowed here and leads
                    // to the error message branch below.
                    result = Service.ListChildren("/", true);
                    geklappt = true;
                }
                catch (Exception) { }
                if (geklappt)
                {
                    GlobalData.frmWait.setMessage(GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen4", GlobalData.Host.CultureInfo));
                    Application.DoEvents();
                    foreach (CatalogItem item in result)
                    {
                        if (item.Type == ItemTypeEnum.Report)
                        {
                            // Leading slashes are trimmed and the remaining separators become
                            // dots, so "/Finanzen/Monat" becomes "Finanzen.Monat", the form stored
                            // in the database.
                            string reportName = item.Path.TrimStart("/".ToCharArray()).Replace("/", ".");
                            if (!reportsElnoNo.Contains(reportName))
                            {
                                ReportDB.addServerReport(reportName);
                            }
                            if (!reportPaths.Contains(reportName))
                                reportPaths.Add(reportName);
                        }
                    }
                    GlobalData.frmWait.setMessage(GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen5", GlobalData.Host.CultureInfo));
                    Application.DoEvents();
                    //ElnoNo-Berichte extra durchgehen
                    for (int i = 0; i < reportsElnoNo.Count; i++)
                    {
                        string reportpath = reportsElnoNo[i];
                        if (!reportPaths.Contains(reportpath))
                        {
                            //Bericht existiert nicht in der Server-Liste. Jetzt löschen.
                            ReportDB.deleteServerReport(reportpath);
                            reportsElnoNo.Remove(reportpath);
                            // Remove shifts later entries down one slot, so i steps back to
                            // recheck the same index. Removing index 2 of 5 makes the old index 3
                            // the new index 2.
                            i--;
                        }
                    }
                }
                else
                {
                    MessageBox.Show(GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen6", GlobalData.Host.CultureInfo), GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen7", GlobalData.Host.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // The wait form is hidden after both the success and the failure branch.
                GlobalData.frmWait.Hide();
                Application.DoEvents();
            }
        }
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

		#region Code, der zur Laufzeit generiert und nicht im Designer veraendert werden sollte
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vServerReports));
            this.toolbar = new System.Windows.Forms.ToolStrip();
            this.tsbtnNeuerBericht = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnBerichtBearbeiten = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnReportLoeschen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.lblSuche = new System.Windows.Forms.ToolStripLabel();
            this.txtSuche = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.lvBerichte = new System.Windows.Forms.ListView();
            this.colModul = new System.Windows.Forms.ColumnHeader();
            this.colBereich = new System.Windows.Forms.ColumnHeader();
            this.colGruppierung = new System.Windows.Forms.ColumnHeader();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.VirtualTree1 = new MivaLia.CTR.VTServerReports();
            this.tsBtnAktualisieren = new System.Windows.Forms.ToolStripButton();
            this.toolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.VirtualTree1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNeuerBericht,
            this.toolStripSeparator4,
            this.tsbtnBerichtBearbeiten,
            this.toolStripSeparator2,
            this.tsbtnReportLoeschen,
            this.toolStripSeparator3,
            this.lblSuche,
            this.txtSuche,
            this.toolStripSeparator1,
            this.tsBtnAktualisieren});
            resources.ApplyResources(this.toolbar, "toolbar");
            this.toolbar.Name = "toolbar";
            // 
            // tsbtnNeuerBericht
            // 
            this.tsbtnNeuerBericht.Image = global::MivaLia.Properties.Resources.add;
            resources.ApplyResources(this.tsbtnNeuerBericht, "tsbtnNeuerBericht");
            this.tsbtnNeuerBericht.Name = "tsbtnNeuerBericht";
            this.tsbtnNeuerBericht.Click += new System.EventHandler(this.tsbtnNeuerBericht_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // tsbtnBerichtBearbeiten
            // 
            resources.ApplyResources(this.tsbtnBerichtBearbeiten, "tsbtnBerichtBearbeiten");
            this.tsbtnBerichtBearbeiten.Image = global::MivaLia.Properties.Resources.edit;
            this.tsbtnBerichtBearbeiten.Name = "tsbtnBerichtBearbeiten";
            this.tsbtnBerichtBearbeiten.Click += new System.EventHandler(this.tsbtnBerichtBearbeiten_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsbtnReportLoeschen
            // 
            resources.ApplyResources(this.tsbtnReportLoeschen, "tsbtnReportLoeschen");
            this.tsbtnReportLoeschen.Image = global::MivaLia.Properties.Resources.delete;
            this.tsbtnReportLoeschen.Name = "tsbtnReportLoeschen";
            this.tsbtnReportLoeschen.Click += new System.EventHandler(this.tsbtnReportLoeschen_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // lblSuche
            // 
            this.lblSuche.Name = "lblSuche";
            resources.ApplyResources(this.lblSuche, "lblSuche");
            // 
            // txtSuche
            // 
            this.txtSuche.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSuche.Name = "txtSuche";
            resources.ApplyResources(this.txtSuche, "txtSuche");
            this.txtSuche.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSuche_KeyPress);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // lvBerichte
            // 
            this.lvBerichte.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colModul,
            this.colBereich,
            this.colGruppierung,
            this.colName});
            this.lvBerichte.FullRowSelect = true;
            this.lvBerichte.GridLines = true;
            this.lvBerichte.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvBerichte.LargeImageList = this.imageList1;
            resources.ApplyResources(this.lvBerichte, "lvBerichte");
            this.lvBerichte.Name = "lvBerichte";
            this.lvBerichte.SmallImageList = this.imageList1;
            this.lvBerichte.UseCompatibleStateImageBehavior = false;
            this.lvBerichte.View = System.Windows.Forms.View.Details;
            // 
            // colModul
            // 
            resources.ApplyResources(this.colModul, "colModul");
            // 
            // colBereich
            // 
            resources.ApplyResources(this.colBereich, "colBereich");
            // 
            // colGruppierung
            // 
            resources.ApplyResources(this.colGruppierung, "colGruppierung");
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageList1, "imageList1");
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // VirtualTree1
            // 
            this.VirtualTree1.AllowDrop = true;
            this.VirtualTree1.AllowIndividualRowResize = false;
            this.VirtualTree1.AllowMultiSelect = false;
            this.VirtualTree1.AllowUserPinnedColumns = false;
            this.VirtualTree1.AutoFitColumns = true;
            this.VirtualTree1.BackColor = System.Drawing.Color.White;
            this.VirtualTree1.BackgroundImageMode = Infralution.Controls.ImageDrawMode.Tile;
            this.VirtualTree1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.VirtualTree1.ClipboardInsertActive = true;
            this.VirtualTree1.ColumnAutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.Immediate;
            this.VirtualTree1.ColumnMinWidth = 120;
            resources.ApplyResources(this.VirtualTree1, "VirtualTree1");
            this.VirtualTree1.LineColor = System.Drawing.Color.Gray;
            this.VirtualTree1.Name = "VirtualTree1";
            this.VirtualTree1.PrintBackgroundImage = false;
            this.VirtualTree1.RowPrintEvenStyle.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font")));
            this.VirtualTree1.RowPrintStyle.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font1")));
            this.VirtualTree1.RowSelectedStyle.AlphaBlend = ((byte)(200));
            this.VirtualTree1.RowSelectedStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.VirtualTree1.RowSelectedStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.VirtualTree1.RowSelectedStyle.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.VirtualTree1.RowSelectedStyle.BorderWidth = 1;
            this.VirtualTree1.RowSelectedStyle.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font2")));
            this.VirtualTree1.RowSelectedStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.VirtualTree1.RowSelectedUnfocusedStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.VirtualTree1.RowSelectedUnfocusedStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.VirtualTree1.RowStyle.AlphaBlend = ((byte)(255));
            this.VirtualTree1.RowStyle.BackColor = System.Drawing.Color.White;
            this.VirtualTree1.RowStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.VirtualTree1.RowStyle.BorderWidth = 1;
            this.VirtualTree1.RowStyle.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font3")));
            this.VirtualTree1.SelektionsSuche = false;
            this.VirtualTree1.ShowColumnOptions = true;
            this.VirtualTree1.ShowRootRow = false;
            this.VirtualTree1.StyleTemplate = Infralution.Controls.VirtualTree.StyleTemplate.Applications;
            this.VirtualTree1.SelectionChanged += new System.EventHandler(this.VirtualTree1_SelectionChanged);
            // 
            // tsBtnAktualisieren
            // 
            this.tsBtnAktualisieren.Image = global::MivaLia.Properties.Resources.arrow_refresh;
            resources.ApplyResources(this.tsBtnAktualisieren, "tsBtnAktualisieren");
            this.tsBtnAktualisieren.Name = "tsBtnAktualisieren";
            this.tsBtnAktualisieren.Click += new System.EventHandler(this.tsBtnAktualisieren_Click);
            // 
            // vServerReports
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.VirtualTree1);
            this.Controls.Add(this.lvBerichte);
            this.Controls.Add(this.toolbar);
            this.Name = "vServerReports";
            this.Load += new System.EventHandler(this.vServerReports_Load);
            this.SizeChanged += new System.EventHandler(this.vServerReports_SizeChanged);
            this.toolbar.ResumeLayout(false);
            this.toolbar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.VirtualTree1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        /// <summary>
        /// Asks for confirmation, but the tree is reloaded whatever the answer.
        /// </summary>
        private void tsBtnAktualisieren_Click(object sender, EventArgs e)
        {
            aktualisiereDaten(false);
            fillVirtualTree();
        }

        private void tsbtnNeuerBericht_Click(object sender, EventArgs e)
        {
            // Syncs without asking, so the dialog's list of unassigned reports includes reports
            // just found on the server. The tree is reloaded after the dialog closes.
            aktualisiereDaten(true);
            DataTable reports = ReportDB.getServerReports_Nichtzugewiesen();
            ServerReportVerwalten SRV=new ServerReportVerwalten(reports,view.Table, dal);
            SRV.ShowDialog();
            fillVirtualTree();
        }

        private void tsbtnBerichtBearbeiten_Click(object sender, EventArgs e)
        {
            // The tree is not reloaded after editing.
            if (VirtualTree1.SelectedItem != null)
            {
                DataRow row = ((DataRow)VirtualTree1.SelectedItem);
                ServerReportVerwalten SRV = new ServerReportVerwalten(row,dal);
                SRV.ShowDialog();
            }
        }

        private void VirtualTree1_SelectionChanged(object sender, EventArgs e)
        {
            // Edit and delete act on the selected row, so both buttons are enabled only while a
            // row is selected.
            tsbtnBerichtBearbeiten.Enabled = VirtualTree1.SelectedItem != null;
            tsbtnReportLoeschen.Enabled = VirtualTree1.SelectedItem != null;
        }

        private void tsbtnReportLoeschen_Click(object sender, EventArgs e)
        {
            if (VirtualTree1.SelectedItem != null)
            {
                DataRow row = ((DataRow)VirtualTree1.SelectedItem);
                // A row without a BerichtsID has no assignment to remove, so an error message is
                // shown instead.
                if (row["BerichtsID"] != DBNull.Value && row["BerichtsID"] != String.Empty)
                {
                    if (MessageBox.Show(GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen8", GlobalData.Host.CultureInfo), GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen9", GlobalData.Host.CultureInfo), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The ID is parsed through its string form; the tree is not reloaded after
                        // the delete.
                        int berichtsID = Convert.ToInt32(row["BerichtsID"].ToString());
                        ReportDB.DeleteReportAssignment(row, berichtsID);
                    }
                }
                else
                {
                    MessageBox.Show(GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen10", GlobalData.Host.CultureInfo), GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen11", GlobalData.Host.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Enter arrives as a carriage return '\r'; other keys only edit the text, and the list is
        /// not filtered until Enter is pressed or another action reloads it.
        /// </summary>
        private void txtSuche_KeyPress(object sender, KeyPressEventArgs e)
        {
            //bei Enter sofort suchen
            if (e.KeyChar == '\r')
            {
                fillVirtualTree();
            }
        }
	}
}
