namespace MiroVex.CTR.View
{
    partial class EinsatzDetailsView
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStripContainerMain = new System.Windows.Forms.ToolStripContainer();
            this.tabControlEinsatzDetails = new System.Windows.Forms.TabControl();
            this.tabPageVerbrauch = new System.Windows.Forms.TabPage();
            this.tabPagePersonal = new System.Windows.Forms.TabPage();
            this.dataGridViewPersonal = new System.Windows.Forms.DataGridView();
            this.tabPageZeiten = new System.Windows.Forms.TabPage();
            this.dataGridViewZeiten = new System.Windows.Forms.DataGridView();
            this.tabPageDynamsicheDaten = new System.Windows.Forms.TabPage();
            this.dataGridViewDynamischeDaten = new System.Windows.Forms.DataGridView();
            this.tabPageFahrzeuge = new System.Windows.Forms.TabPage();
            this.dataGridViewFahrzeuge = new System.Windows.Forms.DataGridView();
            this.toolStripGlobalActions = new System.Windows.Forms.ToolStrip();
            this.contextMenuStripRowActions = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.verbrauchHinzufuegenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verbrauchLoeschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.virtualTreeEinsatzDetails = new MiroVex.CTR.VirtualTree.EinsatzTreeDetails();
            this.toolStripContainerMain.ContentPanel.SuspendLayout();
            this.toolStripContainerMain.TopToolStripPanel.SuspendLayout();
            this.toolStripContainerMain.SuspendLayout();
            this.tabControlEinsatzDetails.SuspendLayout();
            this.tabPagePersonal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPersonal)).BeginInit();
            this.tabPageZeiten.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewZeiten)).BeginInit();
            this.tabPageDynamsicheDaten.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDynamischeDaten)).BeginInit();
            this.tabPageFahrzeuge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFahrzeuge)).BeginInit();
            this.contextMenuStripRowActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.virtualTreeEinsatzDetails)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripContainerMain
            // 
            this.toolStripContainerMain.BottomToolStripPanelVisible = false;
            this.toolStripContainerMain.ContentPanel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.toolStripContainerMain.ContentPanel.Controls.Add(this.tabControlEinsatzDetails);
            this.toolStripContainerMain.ContentPanel.Size = new System.Drawing.Size(480, 265);
            this.toolStripContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainerMain.LeftToolStripPanelVisible = false;
            this.toolStripContainerMain.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainerMain.Name = "toolStripContainerMain";
            this.toolStripContainerMain.RightToolStripPanelVisible = false;
            this.toolStripContainerMain.Size = new System.Drawing.Size(480, 290);
            this.toolStripContainerMain.TabIndex = 0;
            this.toolStripContainerMain.Text = "toolStripContainer1";
            this.toolStripContainerMain.TopToolStripPanel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.toolStripContainerMain.TopToolStripPanel.Controls.Add(this.toolStripGlobalActions);
            // 
            // tabControlEinsatzDetails
            // 
            this.tabControlEinsatzDetails.Controls.Add(this.tabPageVerbrauch);
            this.tabControlEinsatzDetails.Controls.Add(this.tabPagePersonal);
            this.tabControlEinsatzDetails.Controls.Add(this.tabPageZeiten);
            this.tabControlEinsatzDetails.Controls.Add(this.tabPageDynamsicheDaten);
            this.tabControlEinsatzDetails.Controls.Add(this.tabPageFahrzeuge);
            this.tabControlEinsatzDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlEinsatzDetails.Location = new System.Drawing.Point(0, 0);
            this.tabControlEinsatzDetails.Name = "tabControlEinsatzDetails";
            this.tabControlEinsatzDetails.SelectedIndex = 0;
            this.tabControlEinsatzDetails.Size = new System.Drawing.Size(480, 265);
            this.tabControlEinsatzDetails.TabIndex = 0;
            // 
            // tabPageVerbrauch
            // 
            this.tabPageVerbrauch.Location = new System.Drawing.Point(4, 22);
            this.tabPageVerbrauch.Name = "tabPageVerbrauch";
            this.tabPageVerbrauch.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageVerbrauch.Size = new System.Drawing.Size(472, 239);
            this.tabPageVerbrauch.TabIndex = 0;
            this.tabPageVerbrauch.Text = "Verbrauch";
            this.tabPageVerbrauch.UseVisualStyleBackColor = true;
            // 
            // tabPagePersonal
            // 
            this.tabPagePersonal.Controls.Add(this.dataGridViewPersonal);
            this.tabPagePersonal.Location = new System.Drawing.Point(4, 22);
            this.tabPagePersonal.Name = "tabPagePersonal";
            this.tabPagePersonal.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePersonal.Size = new System.Drawing.Size(472, 239);
            this.tabPagePersonal.TabIndex = 1;
            this.tabPagePersonal.Text = "Personal";
            this.tabPagePersonal.UseVisualStyleBackColor = true;
            // 
            // dataGridViewPersonal
            // 
            this.dataGridViewPersonal.AllowUserToAddRows = false;
            this.dataGridViewPersonal.AllowUserToDeleteRows = false;
            this.dataGridViewPersonal.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewPersonal.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPersonal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewPersonal.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewPersonal.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewPersonal.Name = "dataGridViewPersonal";
            this.dataGridViewPersonal.RowHeadersVisible = false;
            this.dataGridViewPersonal.Size = new System.Drawing.Size(466, 233);
            this.dataGridViewPersonal.TabIndex = 0;
            // 
            // tabPageZeiten
            // 
            this.tabPageZeiten.Controls.Add(this.dataGridViewZeiten);
            this.tabPageZeiten.Location = new System.Drawing.Point(4, 22);
            this.tabPageZeiten.Name = "tabPageZeiten";
            this.tabPageZeiten.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageZeiten.Size = new System.Drawing.Size(472, 239);
            this.tabPageZeiten.TabIndex = 2;
            this.tabPageZeiten.Text = "Zeiten";
            this.tabPageZeiten.UseVisualStyleBackColor = true;
            // 
            // dataGridViewZeiten
            // 
            this.dataGridViewZeiten.AllowUserToAddRows = false;
            this.dataGridViewZeiten.AllowUserToDeleteRows = false;
            this.dataGridViewZeiten.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewZeiten.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewZeiten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewZeiten.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewZeiten.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewZeiten.Name = "dataGridViewZeiten";
            this.dataGridViewZeiten.RowHeadersVisible = false;
            this.dataGridViewZeiten.Size = new System.Drawing.Size(466, 233);
            this.dataGridViewZeiten.TabIndex = 0;
            // 
            // tabPageDynamsicheDaten
            // 
            this.tabPageDynamsicheDaten.Controls.Add(this.dataGridViewDynamischeDaten);
            this.tabPageDynamsicheDaten.Location = new System.Drawing.Point(4, 22);
            this.tabPageDynamsicheDaten.Name = "tabPageDynamsicheDaten";
            this.tabPageDynamsicheDaten.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDynamsicheDaten.Size = new System.Drawing.Size(472, 239);
            this.tabPageDynamsicheDaten.TabIndex = 3;
            this.tabPageDynamsicheDaten.Text = "Zusätzliche Daten";
            this.tabPageDynamsicheDaten.UseVisualStyleBackColor = true;
            // 
            // dataGridViewDynamischeDaten
            // 
            this.dataGridViewDynamischeDaten.AllowUserToAddRows = false;
            this.dataGridViewDynamischeDaten.AllowUserToDeleteRows = false;
            this.dataGridViewDynamischeDaten.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewDynamischeDaten.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDynamischeDaten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewDynamischeDaten.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewDynamischeDaten.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewDynamischeDaten.Name = "dataGridViewDynamischeDaten";
            this.dataGridViewDynamischeDaten.RowHeadersVisible = false;
            this.dataGridViewDynamischeDaten.Size = new System.Drawing.Size(466, 233);
            this.dataGridViewDynamischeDaten.TabIndex = 0;
            // 
            // tabPageFahrzeuge
            // 
            this.tabPageFahrzeuge.Controls.Add(this.dataGridViewFahrzeuge);
            this.tabPageFahrzeuge.Location = new System.Drawing.Point(4, 22);
            this.tabPageFahrzeuge.Name = "tabPageFahrzeuge";
            this.tabPageFahrzeuge.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFahrzeuge.Size = new System.Drawing.Size(472, 239);
            this.tabPageFahrzeuge.TabIndex = 4;
            this.tabPageFahrzeuge.Text = "Fahrzeuge";
            this.tabPageFahrzeuge.UseVisualStyleBackColor = true;
            // 
            // dataGridViewFahrzeuge
            // 
            this.dataGridViewFahrzeuge.AllowUserToAddRows = false;
            this.dataGridViewFahrzeuge.AllowUserToDeleteRows = false;
            this.dataGridViewFahrzeuge.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewFahrzeuge.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewFahrzeuge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewFahrzeuge.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewFahrzeuge.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewFahrzeuge.Name = "dataGridViewFahrzeuge";
            this.dataGridViewFahrzeuge.RowHeadersVisible = false;
            this.dataGridViewFahrzeuge.Size = new System.Drawing.Size(466, 233);
            this.dataGridViewFahrzeuge.TabIndex = 0;
            // 
            // toolStripGlobalActions
            // 
            this.toolStripGlobalActions.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripGlobalActions.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripGlobalActions.Location = new System.Drawing.Point(3, 0);
            this.toolStripGlobalActions.Name = "toolStripGlobalActions";
            this.toolStripGlobalActions.Size = new System.Drawing.Size(102, 25);
            this.toolStripGlobalActions.TabIndex = 0;
            // 
            // contextMenuStripRowActions
            // 
            this.contextMenuStripRowActions.Enabled = false;
            this.contextMenuStripRowActions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.verbrauchHinzufuegenToolStripMenuItem,
            this.verbrauchLoeschenToolStripMenuItem});
            this.contextMenuStripRowActions.Name = "contextMenuStrip1";
            this.contextMenuStripRowActions.Size = new System.Drawing.Size(192, 48);
            this.contextMenuStripRowActions.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripRowActions_Opening);
            // 
            // verbrauchHinzufuegenToolStripMenuItem
            // 
            this.verbrauchHinzufuegenToolStripMenuItem.Enabled = false;
            this.verbrauchHinzufuegenToolStripMenuItem.Name = "verbrauchHinzufuegenToolStripMenuItem";
            this.verbrauchHinzufuegenToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.verbrauchHinzufuegenToolStripMenuItem.Text = "Verbrauch hinzufügen";
            this.verbrauchHinzufuegenToolStripMenuItem.Click += new System.EventHandler(this.verbrauchHinzufuegenToolStripMenuItem_Click);
            // 
            // verbrauchLoeschenToolStripMenuItem
            // 
            this.verbrauchLoeschenToolStripMenuItem.Enabled = false;
            this.verbrauchLoeschenToolStripMenuItem.Name = "verbrauchLoeschenToolStripMenuItem";
            this.verbrauchLoeschenToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.verbrauchLoeschenToolStripMenuItem.Text = "Verbrauch löschen";
            this.verbrauchLoeschenToolStripMenuItem.Click += new System.EventHandler(this.verbrauchLoeschenToolStripMenuItem_Click);
            // 
            // virtualTreeEinsatzDetails
            // 
            this.virtualTreeEinsatzDetails.AllowDrop = true;
            this.virtualTreeEinsatzDetails.BackColor = System.Drawing.Color.White;
            this.virtualTreeEinsatzDetails.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.virtualTreeEinsatzDetails.BackgroundImageMode = Infralution.Controls.ImageDrawMode.Center;
            this.virtualTreeEinsatzDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.virtualTreeEinsatzDetails.ClipboardInsertActive = false;
            this.virtualTreeEinsatzDetails.ContextMenuStrip = this.contextMenuStripRowActions;
            this.virtualTreeEinsatzDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.virtualTreeEinsatzDetails.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.virtualTreeEinsatzDetails.LineColor = System.Drawing.Color.Gray;
            this.virtualTreeEinsatzDetails.Location = new System.Drawing.Point(0, 0);
            this.virtualTreeEinsatzDetails.Name = "virtualTreeVerbrauchDetails";
            this.virtualTreeEinsatzDetails.PrintBackgroundImage = false;
            this.virtualTreeEinsatzDetails.RowOddStyle.BackColor = System.Drawing.Color.White;
            this.virtualTreeEinsatzDetails.RowOddStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.virtualTreeEinsatzDetails.RowOddStyle.BorderWidth = 1;
            this.virtualTreeEinsatzDetails.RowSelectedStyle.AlphaBlend = ((byte)(200));
            this.virtualTreeEinsatzDetails.RowSelectedStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.virtualTreeEinsatzDetails.RowSelectedStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.virtualTreeEinsatzDetails.RowSelectedStyle.BorderWidth = 1;
            this.virtualTreeEinsatzDetails.RowSelectedStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.virtualTreeEinsatzDetails.RowSelectedUnfocusedStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.virtualTreeEinsatzDetails.RowSelectedUnfocusedStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.virtualTreeEinsatzDetails.RowStyle.BackColor = System.Drawing.Color.White;
            this.virtualTreeEinsatzDetails.RowStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.virtualTreeEinsatzDetails.RowStyle.BorderWidth = 1;
            this.virtualTreeEinsatzDetails.SelektionsSuche = false;
            this.virtualTreeEinsatzDetails.ShowColumnOptions = false;
            this.virtualTreeEinsatzDetails.ShowRootRow = false;
            this.virtualTreeEinsatzDetails.TabIndex = 0;
            // 
            // EinsatzDetailsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStripContainerMain);
            this.Name = "EinsatzDetailsView";
            this.Size = new System.Drawing.Size(480, 290);
            this.Load += new System.EventHandler(this.EinsatzDetailsView_Load);
            this.toolStripContainerMain.ContentPanel.ResumeLayout(false);
            this.toolStripContainerMain.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainerMain.TopToolStripPanel.PerformLayout();
            this.toolStripContainerMain.ResumeLayout(false);
            this.toolStripContainerMain.PerformLayout();
            this.tabControlEinsatzDetails.ResumeLayout(false);
            this.tabPagePersonal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPersonal)).EndInit();
            this.tabPageZeiten.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewZeiten)).EndInit();
            this.tabPageDynamsicheDaten.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDynamischeDaten)).EndInit();
            this.tabPageFahrzeuge.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFahrzeuge)).EndInit();
            this.contextMenuStripRowActions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.virtualTreeEinsatzDetails)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ToolStripContainer toolStripContainerMain;
        private System.Windows.Forms.ToolStrip toolStripGlobalActions;
        private MiroVex.CTR.VirtualTree.EinsatzTreeDetails virtualTreeEinsatzDetails;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripRowActions;
        private System.Windows.Forms.ToolStripMenuItem verbrauchHinzufuegenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem verbrauchLoeschenToolStripMenuItem;
        private System.Windows.Forms.TabControl tabControlEinsatzDetails;
        private System.Windows.Forms.TabPage tabPageVerbrauch;
        private System.Windows.Forms.TabPage tabPagePersonal;
        private System.Windows.Forms.TabPage tabPageZeiten;
        private System.Windows.Forms.TabPage tabPageDynamsicheDaten;
        private System.Windows.Forms.TabPage tabPageFahrzeuge;
        private System.Windows.Forms.DataGridView dataGridViewZeiten;
        private System.Windows.Forms.DataGridView dataGridViewDynamischeDaten;
        private System.Windows.Forms.DataGridView dataGridViewFahrzeuge;
        private System.Windows.Forms.DataGridView dataGridViewPersonal;
    }
}
