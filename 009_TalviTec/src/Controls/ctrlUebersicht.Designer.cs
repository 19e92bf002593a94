namespace TalviTec.Controls
{
    partial class ctrlUebersicht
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
            this.imgLst = new System.Windows.Forms.ImageList(this.components);
            this.huDlvBuchungen = new ZenraVo.CTR.ElnoNoListView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.historieAnzeigenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bearbeitenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.abschließenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loeschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnExcelExport = new System.Windows.Forms.ToolStripButton();
            this.tsbtnNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgLst
            // 
            this.imgLst.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imgLst.ImageSize = new System.Drawing.Size(16, 16);
            this.imgLst.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // huDlvBuchungen
            // 
            this.huDlvBuchungen.ContextMenuStrip = this.contextMenuStrip1;
            this.huDlvBuchungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.huDlvBuchungen.FullRowSelect = true;            
            this.huDlvBuchungen.Location = new System.Drawing.Point(0, 25);
            this.huDlvBuchungen.Name = "huDlvBuchungen";
            this.huDlvBuchungen.OwnerDraw = true;
            this.huDlvBuchungen.Size = new System.Drawing.Size(788, 417);
            this.huDlvBuchungen.SmallImageList = this.imgLst;
            this.huDlvBuchungen.TabIndex = 21;
            this.huDlvBuchungen.UseCompatibleStateImageBehavior = false;
            this.huDlvBuchungen.View = System.Windows.Forms.View.Details;
            this.huDlvBuchungen.SelectedIndexChanged += new System.EventHandler(this.huDlvBuchungen_SelectedIndexChanged);
            this.huDlvBuchungen.DoubleClick += new System.EventHandler(this.huDlvBuchungen_DoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.historieAnzeigenToolStripMenuItem,
            this.bearbeitenToolStripMenuItem,
            this.abschließenToolStripMenuItem,
            this.loeschenToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(166, 92);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // historieAnzeigenToolStripMenuItem
            // 
            this.historieAnzeigenToolStripMenuItem.Name = "historieAnzeigenToolStripMenuItem";
            this.historieAnzeigenToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.historieAnzeigenToolStripMenuItem.Text = "Historie anzeigen";
            this.historieAnzeigenToolStripMenuItem.Click += new System.EventHandler(this.historieAnzeigenToolStripMenuItem_Click);
            // 
            // bearbeitenToolStripMenuItem
            // 
            this.bearbeitenToolStripMenuItem.Name = "bearbeitenToolStripMenuItem";
            this.bearbeitenToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.bearbeitenToolStripMenuItem.Text = "Bearbeiten";
            this.bearbeitenToolStripMenuItem.Click += new System.EventHandler(this.bearbeitenToolStripMenuItem_Click);
            // 
            // abschließenToolStripMenuItem
            // 
            this.abschließenToolStripMenuItem.Name = "abschließenToolStripMenuItem";
            this.abschließenToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.abschließenToolStripMenuItem.Text = "Abschließen";
            this.abschließenToolStripMenuItem.Click += new System.EventHandler(this.abschließenToolStripMenuItem_Click);
            // 
            // loeschenToolStripMenuItem
            // 
            this.loeschenToolStripMenuItem.Name = "loeschenToolStripMenuItem";
            this.loeschenToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.loeschenToolStripMenuItem.Text = "Löschen";
            this.loeschenToolStripMenuItem.Visible = false;
            this.loeschenToolStripMenuItem.Click += new System.EventHandler(this.loeschenToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnExcelExport,
            this.tsbtnNew,
            this.toolStripSeparator1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(4, 0, 1, 0);
            this.toolStrip1.Size = new System.Drawing.Size(788, 25);
            this.toolStrip1.TabIndex = 33;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbtnExcelExport
            // 
            this.tsbtnExcelExport.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnExcelExport.Image = global::TalviTec.Properties.Resources.excel;
            this.tsbtnExcelExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnExcelExport.Name = "tsbtnExcelExport";
            this.tsbtnExcelExport.Size = new System.Drawing.Size(60, 22);
            this.tsbtnExcelExport.Text = "Export";
            this.tsbtnExcelExport.Click += new System.EventHandler(this.tsbtnExcelExport_Click);
            // 
            // tsbtnNew
            // 
            this.tsbtnNew.Image = global::TalviTec.Properties.Resources.add;
            this.tsbtnNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnNew.Name = "tsbtnNew";
            this.tsbtnNew.Size = new System.Drawing.Size(184, 22);
            this.tsbtnNew.Text = "Neuen Arbeitsbericht anlegen";
            this.tsbtnNew.Visible = false;
            this.tsbtnNew.Click += new System.EventHandler(this.tsbtnNew_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator1.Visible = false;
            // 
            // ctrlUebersicht
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.huDlvBuchungen);
            this.Controls.Add(this.toolStrip1);
            this.Name = "ctrlUebersicht";
            this.Size = new System.Drawing.Size(788, 442);
            this.Load += new System.EventHandler(this.ctrlUebersicht_Load);
            this.VisibleChanged += new System.EventHandler(this.ctrlUebersicht_VisibleChanged);
            this.contextMenuStrip1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ImageList imgLst;
        private ZenraVo.CTR.ElnoNoListView huDlvBuchungen;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnNew;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnExcelExport;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem historieAnzeigenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bearbeitenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem abschließenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loeschenToolStripMenuItem;
    }
}
