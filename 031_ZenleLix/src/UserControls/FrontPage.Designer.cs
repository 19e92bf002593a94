namespace ZenleLix.UserControls
{
	partial class FrontPage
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

		#region Vom Komponenten-Designer generierter Code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrontPage));
			this.lblOrder = new System.Windows.Forms.Label();
			this.txtFilter = new System.Windows.Forms.TextBox();
			this.lblFilter = new System.Windows.Forms.Label();
			this.btnFilter = new System.Windows.Forms.Button();
			this.btnReset = new System.Windows.Forms.Button();
			this.pMain = new System.Windows.Forms.Panel();
			this.cbImport = new System.Windows.Forms.CheckBox();
			this.gbImport = new System.Windows.Forms.GroupBox();
			this.chkHeading = new System.Windows.Forms.CheckBox();
			this.gbDelimiter = new System.Windows.Forms.GroupBox();
			this.txtOtherDelimiter = new System.Windows.Forms.TextBox();
			this.rbOther = new System.Windows.Forms.RadioButton();
			this.rbSemicolon = new System.Windows.Forms.RadioButton();
			this.rbKomma = new System.Windows.Forms.RadioButton();
			this.btnSearch = new System.Windows.Forms.Button();
			this.lblFile = new System.Windows.Forms.Label();
			this.txtFile = new System.Windows.Forms.TextBox();
			this.lvItems = new ZenraVo.CTR.ElnoNoListView();
			this.dlgOpenFile = new System.Windows.Forms.OpenFileDialog();
			System.Windows.Forms.ColumnHeader chLists = new System.Windows.Forms.ColumnHeader();
			this.pMain.SuspendLayout();
			this.gbImport.SuspendLayout();
			this.gbDelimiter.SuspendLayout();
			this.SuspendLayout();
			// 
			// Sidebar
			// 
			this.Sidebar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)));
			this.Sidebar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Sidebar.BackgroundImage")));
			this.Sidebar.Dock = System.Windows.Forms.DockStyle.None;
			this.Sidebar.Margin = new System.Windows.Forms.Padding(2);
			this.Sidebar.Size = new System.Drawing.Size(124, 499);
			// 
			// chLists
			// 
			chLists.Text = "verfügbare Listen";
			chLists.Width = 619;
			// 
			// lblOrder
			// 
			this.lblOrder.AutoSize = true;
			this.lblOrder.Location = new System.Drawing.Point(14, 135);
			this.lblOrder.Margin = new System.Windows.Forms.Padding(2);
			this.lblOrder.Name = "lblOrder";
			this.lblOrder.Size = new System.Drawing.Size(267, 13);
			this.lblOrder.TabIndex = 3;
			this.lblOrder.Text = "Wählen Sie die gewünschte dynamische Liste hier aus.";
			// 
			// txtFilter
			// 
			this.txtFilter.Location = new System.Drawing.Point(47, 152);
			this.txtFilter.Margin = new System.Windows.Forms.Padding(2);
			this.txtFilter.Name = "txtFilter";
			this.txtFilter.Size = new System.Drawing.Size(271, 20);
			this.txtFilter.TabIndex = 4;
			// 
			// lblFilter
			// 
			this.lblFilter.AutoSize = true;
			this.lblFilter.Location = new System.Drawing.Point(14, 155);
			this.lblFilter.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblFilter.Name = "lblFilter";
			this.lblFilter.Size = new System.Drawing.Size(29, 13);
			this.lblFilter.TabIndex = 5;
			this.lblFilter.Text = "Filter";
			// 
			// btnFilter
			// 
			this.btnFilter.AutoSize = true;
			this.btnFilter.Location = new System.Drawing.Point(322, 150);
			this.btnFilter.Margin = new System.Windows.Forms.Padding(2);
			this.btnFilter.Name = "btnFilter";
			this.btnFilter.Size = new System.Drawing.Size(71, 23);
			this.btnFilter.TabIndex = 6;
			this.btnFilter.Text = "Anwenden";
			this.btnFilter.UseVisualStyleBackColor = true;
			this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
			// 
			// btnReset
			// 
			this.btnReset.AutoSize = true;
			this.btnReset.Location = new System.Drawing.Point(397, 150);
			this.btnReset.Margin = new System.Windows.Forms.Padding(2);
			this.btnReset.Name = "btnReset";
			this.btnReset.Size = new System.Drawing.Size(64, 23);
			this.btnReset.TabIndex = 7;
			this.btnReset.Text = "Löschen";
			this.btnReset.UseVisualStyleBackColor = true;
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// pMain
			// 
			this.pMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.pMain.Controls.Add(this.txtFilter);
			this.pMain.Controls.Add(this.cbImport);
			this.pMain.Controls.Add(this.gbImport);
			this.pMain.Controls.Add(this.lvItems);
			this.pMain.Controls.Add(this.lblFilter);
			this.pMain.Controls.Add(this.btnFilter);
			this.pMain.Controls.Add(this.btnReset);
			this.pMain.Controls.Add(this.lblOrder);
			this.pMain.Location = new System.Drawing.Point(124, 0);
			this.pMain.Margin = new System.Windows.Forms.Padding(2);
			this.pMain.Name = "pMain";
			this.pMain.Size = new System.Drawing.Size(690, 500);
			this.pMain.TabIndex = 8;
			// 
			// cbImport
			// 
			this.cbImport.AutoSize = true;
			this.cbImport.Location = new System.Drawing.Point(17, 2);
			this.cbImport.Margin = new System.Windows.Forms.Padding(2);
			this.cbImport.Name = "cbImport";
			this.cbImport.Size = new System.Drawing.Size(78, 17);
			this.cbImport.TabIndex = 13;
			this.cbImport.Text = "Importieren";
			this.cbImport.UseVisualStyleBackColor = true;
			this.cbImport.CheckedChanged += new System.EventHandler(this.cbImport_CheckedChanged);
			// 
			// gbImport
			// 
			this.gbImport.AutoSize = true;
			this.gbImport.Controls.Add(this.chkHeading);
			this.gbImport.Controls.Add(this.gbDelimiter);
			this.gbImport.Controls.Add(this.btnSearch);
			this.gbImport.Controls.Add(this.lblFile);
			this.gbImport.Controls.Add(this.txtFile);
			this.gbImport.Location = new System.Drawing.Point(17, 24);
			this.gbImport.Margin = new System.Windows.Forms.Padding(2, 2, 2, 5);
			this.gbImport.Name = "gbImport";
			this.gbImport.Padding = new System.Windows.Forms.Padding(2, 2, 2, 0);
			this.gbImport.Size = new System.Drawing.Size(450, 104);
			this.gbImport.TabIndex = 12;
			this.gbImport.TabStop = false;
			this.gbImport.Text = "Einstellungen";
			// 
			// chkHeading
			// 
			this.chkHeading.AutoSize = true;
			this.chkHeading.Location = new System.Drawing.Point(285, 59);
			this.chkHeading.Margin = new System.Windows.Forms.Padding(2);
			this.chkHeading.Name = "chkHeading";
			this.chkHeading.Size = new System.Drawing.Size(161, 17);
			this.chkHeading.TabIndex = 15;
			this.chkHeading.Text = "Datei enthält Überschriftzeile";
			this.chkHeading.UseVisualStyleBackColor = true;
			// 
			// gbDelimiter
			// 
			this.gbDelimiter.AutoSize = true;
			this.gbDelimiter.Controls.Add(this.txtOtherDelimiter);
			this.gbDelimiter.Controls.Add(this.rbOther);
			this.gbDelimiter.Controls.Add(this.rbSemicolon);
			this.gbDelimiter.Controls.Add(this.rbKomma);
			this.gbDelimiter.Location = new System.Drawing.Point(7, 42);
			this.gbDelimiter.Margin = new System.Windows.Forms.Padding(2, 2, 2, 0);
			this.gbDelimiter.Name = "gbDelimiter";
			this.gbDelimiter.Padding = new System.Windows.Forms.Padding(2, 2, 2, 0);
			this.gbDelimiter.Size = new System.Drawing.Size(275, 49);
			this.gbDelimiter.TabIndex = 13;
			this.gbDelimiter.TabStop = false;
			this.gbDelimiter.Text = "Trennzeichen";
			// 
			// txtOtherDelimiter
			// 
			this.txtOtherDelimiter.Location = new System.Drawing.Point(235, 16);
			this.txtOtherDelimiter.Margin = new System.Windows.Forms.Padding(2, 2, 2, 0);
			this.txtOtherDelimiter.MaxLength = 1;
			this.txtOtherDelimiter.Name = "txtOtherDelimiter";
			this.txtOtherDelimiter.Size = new System.Drawing.Size(36, 20);
			this.txtOtherDelimiter.TabIndex = 15;
			// 
			// rbOther
			// 
			this.rbOther.AutoSize = true;
			this.rbOther.Location = new System.Drawing.Point(175, 17);
			this.rbOther.Margin = new System.Windows.Forms.Padding(2, 2, 2, 0);
			this.rbOther.Name = "rbOther";
			this.rbOther.Size = new System.Drawing.Size(58, 17);
			this.rbOther.TabIndex = 14;
			this.rbOther.Text = "andere";
			this.rbOther.UseVisualStyleBackColor = true;
			// 
			// rbSemicolon
			// 
			this.rbSemicolon.AutoSize = true;
			this.rbSemicolon.Location = new System.Drawing.Point(86, 17);
			this.rbSemicolon.Margin = new System.Windows.Forms.Padding(2, 2, 2, 0);
			this.rbSemicolon.Name = "rbSemicolon";
			this.rbSemicolon.Size = new System.Drawing.Size(74, 17);
			this.rbSemicolon.TabIndex = 13;
			this.rbSemicolon.Tag = ";";
			this.rbSemicolon.Text = "Semikolon";
			this.rbSemicolon.UseVisualStyleBackColor = true;
			// 
			// rbKomma
			// 
			this.rbKomma.AutoSize = true;
			this.rbKomma.Checked = true;
			this.rbKomma.Location = new System.Drawing.Point(4, 17);
			this.rbKomma.Margin = new System.Windows.Forms.Padding(2, 2, 2, 0);
			this.rbKomma.Name = "rbKomma";
			this.rbKomma.Size = new System.Drawing.Size(60, 17);
			this.rbKomma.TabIndex = 12;
			this.rbKomma.TabStop = true;
			this.rbKomma.Tag = ",";
			this.rbKomma.Text = "Komma";
			this.rbKomma.UseVisualStyleBackColor = true;
			// 
			// btnSearch
			// 
			this.btnSearch.AutoSize = true;
			this.btnSearch.Location = new System.Drawing.Point(380, 19);
			this.btnSearch.Margin = new System.Windows.Forms.Padding(2);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(64, 23);
			this.btnSearch.TabIndex = 11;
			this.btnSearch.Text = "Öffnen";
			this.btnSearch.UseVisualStyleBackColor = true;
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// lblFile
			// 
			this.lblFile.AutoSize = true;
			this.lblFile.Location = new System.Drawing.Point(4, 22);
			this.lblFile.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblFile.Name = "lblFile";
			this.lblFile.Size = new System.Drawing.Size(32, 13);
			this.lblFile.TabIndex = 10;
			this.lblFile.Text = "Datei";
			// 
			// txtFile
			// 
			this.txtFile.Location = new System.Drawing.Point(40, 20);
			this.txtFile.Margin = new System.Windows.Forms.Padding(2);
			this.txtFile.Name = "txtFile";
			this.txtFile.Size = new System.Drawing.Size(336, 20);
			this.txtFile.TabIndex = 9;
			// 
			// lvItems
			// 
			this.lvItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lvItems.CheckBoxes = true;
			this.lvItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			chLists});
			this.lvItems.FullRowSelect = true;
			this.lvItems.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvItems.LabelWrap = false;
			this.lvItems.Location = new System.Drawing.Point(0, 177);
			this.lvItems.Margin = new System.Windows.Forms.Padding(2);
			this.lvItems.MultiSelect = false;
			this.lvItems.Name = "lvItems";
			this.lvItems.OwnerDraw = true;
			this.lvItems.Size = new System.Drawing.Size(690, 323);
			this.lvItems.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.lvItems.TabIndex = 2;
			this.lvItems.UseCompatibleStateImageBehavior = false;
			this.lvItems.View = System.Windows.Forms.View.Details;
			// 
			// dlgOpenFile
			// 
			this.dlgOpenFile.AddExtension = false;
			this.dlgOpenFile.Filter = "CSV-Dateien|*.csv";
			this.dlgOpenFile.SupportMultiDottedExtensions = true;
			this.dlgOpenFile.FileOk += new System.ComponentModel.CancelEventHandler(this.dlgOpenFile_FileOk);
			// 
			// FrontPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.pMain);
			this.Margin = new System.Windows.Forms.Padding(2);
			this.MinimumSize = new System.Drawing.Size(600, 500);
			this.Name = "FrontPage";
			this.Size = new System.Drawing.Size(811, 498);
			this.Load += new System.EventHandler(this.FrontPage_Load);
			this.WizardNext += new HuDIvWizard.WizardPageEventHandler(this.FrontPage_WizardNext);
			this.SetActive += new System.ComponentModel.CancelEventHandler(this.FrontPage_SetActive);
			this.Controls.SetChildIndex(this.Sidebar, 0);
			this.Controls.SetChildIndex(this.pMain, 0);
			this.pMain.ResumeLayout(false);
			this.pMain.PerformLayout();
			this.gbImport.ResumeLayout(false);
			this.gbImport.PerformLayout();
			this.gbDelimiter.ResumeLayout(false);
			this.gbDelimiter.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private ZenraVo.CTR.ElnoNoListView lvItems;
		private System.Windows.Forms.Label lblOrder;
		private System.Windows.Forms.TextBox txtFilter;
		private System.Windows.Forms.Label lblFilter;
		private System.Windows.Forms.Button btnFilter;
		private System.Windows.Forms.Button btnReset;
		private System.Windows.Forms.Panel pMain;
		private System.Windows.Forms.OpenFileDialog dlgOpenFile;
		private System.Windows.Forms.Button btnSearch;
		private System.Windows.Forms.Label lblFile;
		private System.Windows.Forms.TextBox txtFile;
		private System.Windows.Forms.GroupBox gbImport;
		private System.Windows.Forms.RadioButton rbKomma;
		private System.Windows.Forms.GroupBox gbDelimiter;
		private System.Windows.Forms.RadioButton rbSemicolon;
		private System.Windows.Forms.TextBox txtOtherDelimiter;
		private System.Windows.Forms.RadioButton rbOther;
		private System.Windows.Forms.CheckBox cbImport;
		private System.Windows.Forms.CheckBox chkHeading;
	}
}
