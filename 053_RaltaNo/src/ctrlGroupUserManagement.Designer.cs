namespace RaltaNo
{
    partial class ctrlGroupUserManagement
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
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
            this.pnlMitglieder = new System.Windows.Forms.Panel();
            this.lvMitglieder = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.lblMitglieder = new System.Windows.Forms.Label();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.pnlNonMitglieder = new System.Windows.Forms.Panel();
            this.lvNonMitglieder = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.lblNonMitglieder = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlMitglieder.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.pnlNonMitglieder.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMitglieder
            // 
            this.pnlMitglieder.Controls.Add(this.lvMitglieder);
            this.pnlMitglieder.Controls.Add(this.lblMitglieder);
            this.pnlMitglieder.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlMitglieder.Location = new System.Drawing.Point(0, 0);
            this.pnlMitglieder.MinimumSize = new System.Drawing.Size(200, 200);
            this.pnlMitglieder.Name = "pnlMitglieder";
            this.pnlMitglieder.Size = new System.Drawing.Size(287, 582);
            this.pnlMitglieder.TabIndex = 20;
            // 
            // lvMitglieder
            // 
            this.lvMitglieder.Alignment = System.Windows.Forms.ListViewAlignment.Default;
            this.lvMitglieder.AllowDrop = true;
            this.lvMitglieder.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvMitglieder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvMitglieder.FullRowSelect = true;
            this.lvMitglieder.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvMitglieder.HideSelection = false;
            this.lvMitglieder.Location = new System.Drawing.Point(0, 18);
            this.lvMitglieder.Name = "lvMitglieder";
            this.lvMitglieder.Size = new System.Drawing.Size(287, 564);
            this.lvMitglieder.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvMitglieder.TabIndex = 13;
            this.lvMitglieder.UseCompatibleStateImageBehavior = false;
            this.lvMitglieder.View = System.Windows.Forms.View.Details;
            this.lvMitglieder.DoubleClick += new System.EventHandler(this.lvMitglieder_DoubleClick);
            this.lvMitglieder.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvMitglieder_DragDrop);
            this.lvMitglieder.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvMitglieder_DragEnter);
            this.lvMitglieder.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lvMitglieder_ItemDrag);
            // 
            // lblMitglieder
            // 
            this.lblMitglieder.AutoSize = true;
            this.lblMitglieder.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMitglieder.Location = new System.Drawing.Point(0, 0);
            this.lblMitglieder.Name = "lblMitglieder";
            this.lblMitglieder.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblMitglieder.Size = new System.Drawing.Size(177, 18);
            this.lblMitglieder.TabIndex = 15;
            this.lblMitglieder.Text = "Mitglieder der ausgewählten Gruppe";
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.pnlNonMitglieder);
            this.pnlContent.Controls.Add(this.splitter1);
            this.pnlContent.Controls.Add(this.pnlMitglieder);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(727, 582);
            this.pnlContent.TabIndex = 24;
            // 
            // pnlNonMitglieder
            // 
            this.pnlNonMitglieder.Controls.Add(this.lvNonMitglieder);
            this.pnlNonMitglieder.Controls.Add(this.lblNonMitglieder);
            this.pnlNonMitglieder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNonMitglieder.Location = new System.Drawing.Point(290, 0);
            this.pnlNonMitglieder.MinimumSize = new System.Drawing.Size(200, 200);
            this.pnlNonMitglieder.Name = "pnlNonMitglieder";
            this.pnlNonMitglieder.Size = new System.Drawing.Size(437, 582);
            this.pnlNonMitglieder.TabIndex = 24;
            // 
            // lvNonMitglieder
            // 
            this.lvNonMitglieder.Alignment = System.Windows.Forms.ListViewAlignment.Default;
            this.lvNonMitglieder.AllowDrop = true;
            this.lvNonMitglieder.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.lvNonMitglieder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvNonMitglieder.FullRowSelect = true;
            this.lvNonMitglieder.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvNonMitglieder.HideSelection = false;
            this.lvNonMitglieder.Location = new System.Drawing.Point(0, 18);
            this.lvNonMitglieder.Name = "lvNonMitglieder";
            this.lvNonMitglieder.Size = new System.Drawing.Size(437, 564);
            this.lvNonMitglieder.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvNonMitglieder.TabIndex = 13;
            this.lvNonMitglieder.UseCompatibleStateImageBehavior = false;
            this.lvNonMitglieder.View = System.Windows.Forms.View.Details;
            this.lvNonMitglieder.DoubleClick += new System.EventHandler(this.lvNonMitglieder_DoubleClick);
            this.lvNonMitglieder.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvNonMitglieder_DragDrop);
            this.lvNonMitglieder.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvNonMitglieder_DragEnter);
            this.lvNonMitglieder.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lvNonMitglieder_ItemDrag);
            // 
            // lblNonMitglieder
            // 
            this.lblNonMitglieder.AutoSize = true;
            this.lblNonMitglieder.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblNonMitglieder.Location = new System.Drawing.Point(0, 0);
            this.lblNonMitglieder.Name = "lblNonMitglieder";
            this.lblNonMitglieder.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblNonMitglieder.Size = new System.Drawing.Size(206, 18);
            this.lblNonMitglieder.TabIndex = 15;
            this.lblNonMitglieder.Text = "keine Mitglieder der ausgewählten Gruppe";
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(287, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 582);
            this.splitter1.TabIndex = 23;
            this.splitter1.TabStop = false;
            this.splitter1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter1_SplitterMoved);
            // 
            // ctrlGroupUserManagement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlContent);
            this.Name = "ctrlGroupUserManagement";
            this.Size = new System.Drawing.Size(727, 582);
            this.pnlMitglieder.ResumeLayout(false);
            this.pnlMitglieder.PerformLayout();
            this.pnlContent.ResumeLayout(false);
            this.pnlNonMitglieder.ResumeLayout(false);
            this.pnlNonMitglieder.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlMitglieder;
        private System.Windows.Forms.ListView lvMitglieder;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Label lblMitglieder;
        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.Panel pnlNonMitglieder;
        private System.Windows.Forms.ListView lvNonMitglieder;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Label lblNonMitglieder;
        private System.Windows.Forms.Splitter splitter1;
    }
}
