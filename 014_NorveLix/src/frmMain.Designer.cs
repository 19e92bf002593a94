namespace NorveLix
{
    partial class frmMain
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.toolBarFunktionen = new System.Windows.Forms.ToolStrip();
            this.tsbClose = new System.Windows.Forms.ToolStripButton();
            this.tsbtnExport = new System.Windows.Forms.ToolStripButton();
            this.lvStatements = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlInfo = new System.Windows.Forms.Panel();
            this.btnGetData = new System.Windows.Forms.Button();
            this.lblBeschreibung = new System.Windows.Forms.Label();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tslblInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslblShowAll = new System.Windows.Forms.ToolStripStatusLabel();
            this.cmStripCloseTab = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.schließenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolBarFunktionen.SuspendLayout();
            this.pnlInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.cmStripCloseTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolBarFunktionen
            // 
            this.toolBarFunktionen.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolBarFunktionen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbClose,
            this.tsbtnExport});
            this.toolBarFunktionen.Location = new System.Drawing.Point(0, 0);
            this.toolBarFunktionen.Name = "toolBarFunktionen";
            this.toolBarFunktionen.Size = new System.Drawing.Size(951, 25);
            this.toolBarFunktionen.TabIndex = 19;
            // 
            // tsbClose
            // 
            this.tsbClose.Image = global::NorveLix.Properties.Resources.GlobalDelete;
            this.tsbClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClose.Name = "tsbClose";
            this.tsbClose.Size = new System.Drawing.Size(78, 22);
            this.tsbClose.Text = "Schließen";
            this.tsbClose.Click += new System.EventHandler(this.tsbClose_Click);
            // 
            // tsbtnExport
            // 
            this.tsbtnExport.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnExport.Image = global::NorveLix.Properties.Resources.excel;
            this.tsbtnExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnExport.Name = "tsbtnExport";
            this.tsbtnExport.Size = new System.Drawing.Size(60, 22);
            this.tsbtnExport.Text = "Export";
            this.tsbtnExport.Click += new System.EventHandler(this.tsbtnExport_Click);
            // 
            // lvStatements
            // 
            this.lvStatements.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvStatements.Dock = System.Windows.Forms.DockStyle.Left;
            this.lvStatements.FullRowSelect = true;
            this.lvStatements.HideSelection = false;
            this.lvStatements.Location = new System.Drawing.Point(0, 25);
            this.lvStatements.MultiSelect = false;
            this.lvStatements.Name = "lvStatements";
            this.lvStatements.Size = new System.Drawing.Size(225, 528);
            this.lvStatements.TabIndex = 24;
            this.lvStatements.UseCompatibleStateImageBehavior = false;
            this.lvStatements.View = System.Windows.Forms.View.Details;
            this.lvStatements.SelectedIndexChanged += new System.EventHandler(this.lvStatements_SelectedIndexChanged);
            this.lvStatements.DoubleClick += new System.EventHandler(this.lvStatements_DoubleClick);
            this.lvStatements.Resize += new System.EventHandler(this.lvStatements_Resize);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Abfragen";
            this.columnHeader1.Width = 300;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(225, 25);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 528);
            this.splitter1.TabIndex = 25;
            this.splitter1.TabStop = false;
            // 
            // pnlInfo
            // 
            this.pnlInfo.BackColor = System.Drawing.Color.White;
            this.pnlInfo.Controls.Add(this.btnGetData);
            this.pnlInfo.Controls.Add(this.lblBeschreibung);
            this.pnlInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlInfo.Location = new System.Drawing.Point(228, 25);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new System.Drawing.Size(723, 59);
            this.pnlInfo.TabIndex = 26;
            // 
            // btnGetData
            // 
            this.btnGetData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGetData.BackColor = System.Drawing.SystemColors.Control;
            this.btnGetData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGetData.Location = new System.Drawing.Point(571, 30);
            this.btnGetData.Name = "btnGetData";
            this.btnGetData.Size = new System.Drawing.Size(149, 23);
            this.btnGetData.TabIndex = 1;
            this.btnGetData.Text = "Abfrage ausführen";
            this.btnGetData.UseVisualStyleBackColor = false;
            this.btnGetData.Click += new System.EventHandler(this.btnGetData_Click);
            // 
            // lblBeschreibung
            // 
            this.lblBeschreibung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBeschreibung.Location = new System.Drawing.Point(0, 0);
            this.lblBeschreibung.Name = "lblBeschreibung";
            this.lblBeschreibung.Padding = new System.Windows.Forms.Padding(5);
            this.lblBeschreibung.Size = new System.Drawing.Size(723, 59);
            this.lblBeschreibung.TabIndex = 0;
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.AllowUserToResizeRows = false;
            this.dgvData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvData.BackgroundColor = System.Drawing.Color.White;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.Location = new System.Drawing.Point(228, 84);
            this.dgvData.Name = "dgvData";
            this.dgvData.Size = new System.Drawing.Size(723, 469);
            this.dgvData.TabIndex = 27;
            this.dgvData.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvData_DataBindingComplete);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslblInfo,
            this.tslblShowAll});
            this.statusStrip1.Location = new System.Drawing.Point(0, 553);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(951, 22);
            this.statusStrip1.TabIndex = 28;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tslblInfo
            // 
            this.tslblInfo.Name = "tslblInfo";
            this.tslblInfo.Size = new System.Drawing.Size(0, 17);
            // 
            // tslblShowAll
            // 
            this.tslblShowAll.IsLink = true;
            this.tslblShowAll.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.tslblShowAll.Name = "tslblShowAll";
            this.tslblShowAll.Size = new System.Drawing.Size(53, 17);
            this.tslblShowAll.Text = "Show All";
            this.tslblShowAll.Click += new System.EventHandler(this.tslblShowAll_Click);
            // 
            // cmStripCloseTab
            // 
            this.cmStripCloseTab.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.schließenToolStripMenuItem});
            this.cmStripCloseTab.Name = "contextMenuStrip1";
            this.cmStripCloseTab.Size = new System.Drawing.Size(126, 26);
            // 
            // schließenToolStripMenuItem
            // 
            this.schließenToolStripMenuItem.Name = "schließenToolStripMenuItem";
            this.schließenToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.schließenToolStripMenuItem.Text = "Schließen";
            this.schließenToolStripMenuItem.Click += new System.EventHandler(this.tsbClose_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(951, 575);
            this.Controls.Add(this.dgvData);
            this.Controls.Add(this.pnlInfo);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.lvStatements);
            this.Controls.Add(this.toolBarFunktionen);
            this.Controls.Add(this.statusStrip1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.TabPageContextMenuStrip = this.cmStripCloseTab;
            this.Text = "Berichte";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.toolBarFunktionen.ResumeLayout(false);
            this.toolBarFunktionen.PerformLayout();
            this.pnlInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.cmStripCloseTab.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolBarFunktionen;
        private System.Windows.Forms.ToolStripButton tsbClose;
        private System.Windows.Forms.ListView lvStatements;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel pnlInfo;
        private System.Windows.Forms.Button btnGetData;
        private System.Windows.Forms.Label lblBeschreibung;
        private System.Windows.Forms.DataGridView dgvData;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tslblInfo;
        private System.Windows.Forms.ToolStripStatusLabel tslblShowAll;
        private System.Windows.Forms.ToolStripButton tsbtnExport;
        private System.Windows.Forms.ContextMenuStrip cmStripCloseTab;
        private System.Windows.Forms.ToolStripMenuItem schließenToolStripMenuItem;
    }
}
