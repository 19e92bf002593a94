namespace VellaRen.UserControls
{
    partial class Overview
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Overview));
            this.contextMenuStripOverview = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.schliessenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.toolStripVerbrauchsarten = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxVerbrauchsarten = new System.Windows.Forms.ToolStripComboBox();
            this.overviewMain = new OverviewMain();
            this.contextMenuStripOverview.SuspendLayout();
            this.tableLayoutPanelMain.SuspendLayout();
            this.toolStripVerbrauchsarten.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStripOverview
            // 
            this.contextMenuStripOverview.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.schliessenToolStripMenuItem});
            this.contextMenuStripOverview.Name = "contextMenuStripOverView";
            this.contextMenuStripOverview.Size = new System.Drawing.Size(126, 26);
            // 
            // schliessenToolStripMenuItem
            // 
            this.schliessenToolStripMenuItem.Name = "schliessenToolStripMenuItem";
            this.schliessenToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.schliessenToolStripMenuItem.Text = "Schließen";
            this.schliessenToolStripMenuItem.Click += new System.EventHandler(this.schliessenToolStripMenuItem_Click);
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.toolStripVerbrauchsarten, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.overviewMain, 0, 1);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 2;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(784, 564);
            this.tableLayoutPanelMain.TabIndex = 4;
            // 
            // toolStripVerbrauchsarten
            // 
            this.toolStripVerbrauchsarten.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripComboBoxVerbrauchsarten});
            this.toolStripVerbrauchsarten.Location = new System.Drawing.Point(0, 0);
            this.toolStripVerbrauchsarten.Name = "toolStripVerbrauchsarten";
            this.toolStripVerbrauchsarten.Size = new System.Drawing.Size(784, 25);
            this.toolStripVerbrauchsarten.TabIndex = 5;
            this.toolStripVerbrauchsarten.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(154, 22);
            this.toolStripLabel1.Text = "Ausgewählte Verbrauchsart:";
            // 
            // toolStripComboBoxVerbrauchsarten
            // 
            this.toolStripComboBoxVerbrauchsarten.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxVerbrauchsarten.Name = "toolStripComboBoxVerbrauchsarten";
            this.toolStripComboBoxVerbrauchsarten.Size = new System.Drawing.Size(200, 25);
            this.toolStripComboBoxVerbrauchsarten.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxVerbrauchsarten_SelectedIndexChanged);
            // 
            // overviewMain
            // 
            this.overviewMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.overviewMain.Location = new System.Drawing.Point(3, 28);
            this.overviewMain.Name = "overviewMain";
            this.overviewMain.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.overviewMain.Size = new System.Drawing.Size(778, 533);
            this.overviewMain.TabIndex = 3;
            // 
            // Overview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 564);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Overview";
            this.TabPageContextMenuStrip = this.contextMenuStripOverview;
            this.Text = "Verbrauchsbuchung";
            this.Load += new System.EventHandler(this.Overview_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Overview_FormClosed);
            this.contextMenuStripOverview.ResumeLayout(false);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.toolStripVerbrauchsarten.ResumeLayout(false);
            this.toolStripVerbrauchsarten.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip contextMenuStripOverview;
        private System.Windows.Forms.ToolStripMenuItem schliessenToolStripMenuItem;
        private OverviewMain overviewMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.ToolStrip toolStripVerbrauchsarten;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxVerbrauchsarten;
    }
}
