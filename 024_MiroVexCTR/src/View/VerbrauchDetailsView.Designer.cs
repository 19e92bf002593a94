namespace MiroVex.CTR.View
{
    partial class VerbrauchDetailsView
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStripContainerMain = new System.Windows.Forms.ToolStripContainer();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageVerbrauch = new System.Windows.Forms.TabPage();
            this.tabPagePersonal = new System.Windows.Forms.TabPage();
            this.dataGridViewPersonal = new System.Windows.Forms.DataGridView();
            this.tabPageZeiten = new System.Windows.Forms.TabPage();
            this.dataGridViewEinsatzZeiten = new System.Windows.Forms.DataGridView();
            this.tabPageDynamisch = new System.Windows.Forms.TabPage();
            this.dataGridViewDynamisch = new System.Windows.Forms.DataGridView();
            this.tabPageFahrzeuge = new System.Windows.Forms.TabPage();
            this.dataGridViewFahrzeuge = new System.Windows.Forms.DataGridView();
            this.toolStripGlobalActions = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuStripRowActions = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.verbrauchZuweisenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verbrauchEntfernenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.verbrauchHinzufuegenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verbrauchLoeschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonComplete = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonStartScanProcess = new System.Windows.Forms.ToolStripButton();
            this.virtualTreeVerbrauchDetails = new MiroVex.CTR.VirtualTree.VerbrauchsTreeDetails();
            this.toolStripContainerMain.ContentPanel.SuspendLayout();
            this.toolStripContainerMain.TopToolStripPanel.SuspendLayout();
            this.toolStripContainerMain.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.tabPagePersonal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPersonal)).BeginInit();
            this.tabPageZeiten.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEinsatzZeiten)).BeginInit();
            this.tabPageDynamisch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDynamisch)).BeginInit();
            this.tabPageFahrzeuge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFahrzeuge)).BeginInit();
            this.toolStripGlobalActions.SuspendLayout();
            this.contextMenuStripRowActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.virtualTreeVerbrauchDetails)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripContainerMain
            // 
            // 
            // toolStripContainerMain.ContentPanel
            // 
            this.toolStripContainerMain.ContentPanel.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripContainerMain.ContentPanel.Controls.Add(this.tabControlMain);
            this.toolStripContainerMain.ContentPanel.Size = new System.Drawing.Size(480, 265);
            this.toolStripContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainerMain.LeftToolStripPanelVisible = false;
            this.toolStripContainerMain.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainerMain.Name = "toolStripContainerMain";
            this.toolStripContainerMain.RightToolStripPanelVisible = false;
            this.toolStripContainerMain.Size = new System.Drawing.Size(480, 290);
            this.toolStripContainerMain.TabIndex = 0;
            this.toolStripContainerMain.Text = "toolStripContainer1";
            this.toolStripContainerMain.BottomToolStripPanelVisible = false;
            // 
            // toolStripContainerMain.TopToolStripPanel
            // 
            this.toolStripContainerMain.TopToolStripPanel.Controls.Add(this.toolStripGlobalActions);
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageVerbrauch);
            this.tabControlMain.Controls.Add(this.tabPagePersonal);
            this.tabControlMain.Controls.Add(this.tabPageZeiten);
            this.tabControlMain.Controls.Add(this.tabPageDynamisch);
            this.tabControlMain.Controls.Add(this.tabPageFahrzeuge);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(480, 265);
            this.tabControlMain.TabIndex = 0;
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
            this.tabPageZeiten.Controls.Add(this.dataGridViewEinsatzZeiten);
            this.tabPageZeiten.Location = new System.Drawing.Point(4, 22);
            this.tabPageZeiten.Name = "tabPageZeiten";
            this.tabPageZeiten.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageZeiten.Size = new System.Drawing.Size(472, 239);
            this.tabPageZeiten.TabIndex = 2;
            this.tabPageZeiten.Text = "Zeiten";
            this.tabPageZeiten.UseVisualStyleBackColor = true;
            // 
            // dataGridViewEinsatzZeiten
            // 
            this.dataGridViewEinsatzZeiten.AllowUserToAddRows = false;
            this.dataGridViewEinsatzZeiten.AllowUserToDeleteRows = false;
            this.dataGridViewEinsatzZeiten.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewEinsatzZeiten.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewEinsatzZeiten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewEinsatzZeiten.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewEinsatzZeiten.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewEinsatzZeiten.Name = "dataGridViewEinsatzZeiten";
            this.dataGridViewEinsatzZeiten.RowHeadersVisible = false;
            this.dataGridViewEinsatzZeiten.Size = new System.Drawing.Size(466, 233);
            this.dataGridViewEinsatzZeiten.TabIndex = 0;
            // 
            // tabPageDynamisch
            // 
            this.tabPageDynamisch.Controls.Add(this.dataGridViewDynamisch);
            this.tabPageDynamisch.Location = new System.Drawing.Point(4, 22);
            this.tabPageDynamisch.Name = "tabPageDynamisch";
            this.tabPageDynamisch.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDynamisch.Size = new System.Drawing.Size(472, 239);
            this.tabPageDynamisch.TabIndex = 3;
            this.tabPageDynamisch.Text = "Zusätzliche Daten";
            this.tabPageDynamisch.UseVisualStyleBackColor = true;
            // 
            // dataGridViewDynamisch
            // 
            this.dataGridViewDynamisch.AllowUserToAddRows = false;
            this.dataGridViewDynamisch.AllowUserToDeleteRows = false;
            this.dataGridViewDynamisch.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewDynamisch.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDynamisch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewDynamisch.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewDynamisch.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewDynamisch.Name = "dataGridViewDynamisch";
            this.dataGridViewDynamisch.RowHeadersVisible = false;
            this.dataGridViewDynamisch.Size = new System.Drawing.Size(466, 233);
            this.dataGridViewDynamisch.TabIndex = 0;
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
            this.toolStripGlobalActions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonComplete,
            this.toolStripSeparator2,
            this.toolStripButtonStartScanProcess});
            this.toolStripGlobalActions.Location = new System.Drawing.Point(3, 0);
            this.toolStripGlobalActions.Name = "toolStripGlobalActions";
            this.toolStripGlobalActions.Size = new System.Drawing.Size(352, 25);
            this.toolStripGlobalActions.TabIndex = 0;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // contextMenuStripRowActions
            // 
            this.contextMenuStripRowActions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.verbrauchZuweisenToolStripMenuItem,
            this.verbrauchEntfernenToolStripMenuItem,
            this.toolStripSeparator1,
            this.verbrauchHinzufuegenToolStripMenuItem,
            this.verbrauchLoeschenToolStripMenuItem});
            this.contextMenuStripRowActions.Name = "contextMenuStrip1";
            this.contextMenuStripRowActions.Size = new System.Drawing.Size(192, 98);
            this.contextMenuStripRowActions.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripRowActions_Opening);
            // 
            // verbrauchZuweisenToolStripMenuItem
            // 
            this.verbrauchZuweisenToolStripMenuItem.Enabled = false;
            this.verbrauchZuweisenToolStripMenuItem.Name = "verbrauchZuweisenToolStripMenuItem";
            this.verbrauchZuweisenToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.verbrauchZuweisenToolStripMenuItem.Text = "Verbrauch zuweisen";
            this.verbrauchZuweisenToolStripMenuItem.Click += new System.EventHandler(this.verbrauchZuweisenToolStripMenuItem_Click);
            // 
            // verbrauchEntfernenToolStripMenuItem
            // 
            this.verbrauchEntfernenToolStripMenuItem.Enabled = false;
            this.verbrauchEntfernenToolStripMenuItem.Name = "verbrauchEntfernenToolStripMenuItem";
            this.verbrauchEntfernenToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.verbrauchEntfernenToolStripMenuItem.Text = "Verbrauch entfernen";
            this.verbrauchEntfernenToolStripMenuItem.Click += new System.EventHandler(this.verbrauchEntfernenToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(188, 6);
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
            this.verbrauchLoeschenToolStripMenuItem.Visible = false;
            this.verbrauchLoeschenToolStripMenuItem.Click += new System.EventHandler(this.verbrauchLoeschenToolStripMenuItem_Click);
            // 
            // toolStripButtonComplete
            // 
            this.toolStripButtonComplete.Image = global::MiroVex.CTR.Properties.Resources.GlobalSave;
            this.toolStripButtonComplete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonComplete.Name = "toolStripButtonComplete";
            this.toolStripButtonComplete.Size = new System.Drawing.Size(161, 22);
            this.toolStripButtonComplete.Text = "Überprüfung abschließen";
            this.toolStripButtonComplete.Click += new System.EventHandler(this.toolStripButtonComplete_Click);
            // 
            // toolStripButtonStartScanProcess
            // 
            this.toolStripButtonStartScanProcess.Image = global::MiroVex.CTR.Properties.Resources.scanner;
            this.toolStripButtonStartScanProcess.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonStartScanProcess.Name = "toolStripButtonStartScanProcess";
            this.toolStripButtonStartScanProcess.Size = new System.Drawing.Size(182, 22);
            this.toolStripButtonStartScanProcess.Text = "Barcode gestützte Zuweisung";
            this.toolStripButtonStartScanProcess.Click += new System.EventHandler(this.toolStripButtonStartScanProcess_Click);
            // 
            // virtualTreeVerbrauchDetails
            // 
            this.virtualTreeVerbrauchDetails.AllowDrop = true;
            this.virtualTreeVerbrauchDetails.BackColor = System.Drawing.Color.White;
            this.virtualTreeVerbrauchDetails.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.virtualTreeVerbrauchDetails.BackgroundImageMode = Infralution.Controls.ImageDrawMode.Stretch;
            this.virtualTreeVerbrauchDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.virtualTreeVerbrauchDetails.ClipboardInsertActive = false;
            this.virtualTreeVerbrauchDetails.ContextMenuStrip = this.contextMenuStripRowActions;
            this.virtualTreeVerbrauchDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.virtualTreeVerbrauchDetails.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.virtualTreeVerbrauchDetails.LineColor = System.Drawing.Color.Gray;
            this.virtualTreeVerbrauchDetails.Location = new System.Drawing.Point(0, 0);
            this.virtualTreeVerbrauchDetails.Name = "virtualTreeVerbrauchDetails";
            this.virtualTreeVerbrauchDetails.PrintBackgroundImage = false;
            this.virtualTreeVerbrauchDetails.RowOddStyle.BackColor = System.Drawing.Color.White;
            this.virtualTreeVerbrauchDetails.RowOddStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.virtualTreeVerbrauchDetails.RowOddStyle.BorderWidth = 1;
            this.virtualTreeVerbrauchDetails.RowSelectedStyle.AlphaBlend = ((byte)(200));
            this.virtualTreeVerbrauchDetails.RowSelectedStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.virtualTreeVerbrauchDetails.RowSelectedStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.virtualTreeVerbrauchDetails.RowSelectedStyle.BorderWidth = 1;
            this.virtualTreeVerbrauchDetails.RowSelectedStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.virtualTreeVerbrauchDetails.RowSelectedUnfocusedStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.virtualTreeVerbrauchDetails.RowSelectedUnfocusedStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.virtualTreeVerbrauchDetails.RowStyle.BackColor = System.Drawing.Color.White;
            this.virtualTreeVerbrauchDetails.RowStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.virtualTreeVerbrauchDetails.RowStyle.BorderWidth = 1;
            this.virtualTreeVerbrauchDetails.SelektionsSuche = false;
            this.virtualTreeVerbrauchDetails.ShowColumnOptions = false;
            this.virtualTreeVerbrauchDetails.ShowRootRow = false;
            this.virtualTreeVerbrauchDetails.TabIndex = 0;
            // 
            // VerbrauchDetailsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStripContainerMain);
            this.Name = "VerbrauchDetailsView";
            this.Size = new System.Drawing.Size(480, 290);
            this.Load += new System.EventHandler(this.VerbrauchDetailsView_Load);
            this.toolStripContainerMain.ContentPanel.ResumeLayout(false);
            this.toolStripContainerMain.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainerMain.TopToolStripPanel.PerformLayout();
            this.toolStripContainerMain.ResumeLayout(false);
            this.toolStripContainerMain.PerformLayout();
            this.tabControlMain.ResumeLayout(false);
            this.tabPagePersonal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPersonal)).EndInit();
            this.tabPageZeiten.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEinsatzZeiten)).EndInit();
            this.tabPageDynamisch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDynamisch)).EndInit();
            this.tabPageFahrzeuge.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFahrzeuge)).EndInit();
            this.toolStripGlobalActions.ResumeLayout(false);
            this.toolStripGlobalActions.PerformLayout();
            this.contextMenuStripRowActions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.virtualTreeVerbrauchDetails)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStripContainer toolStripContainerMain;
        private System.Windows.Forms.ToolStrip toolStripGlobalActions;
        private System.Windows.Forms.ToolStripButton toolStripButtonComplete;
        private VirtualTree.VerbrauchsTreeDetails virtualTreeVerbrauchDetails;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripRowActions;
        private System.Windows.Forms.ToolStripMenuItem verbrauchZuweisenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem verbrauchHinzufuegenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem verbrauchEntfernenToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem verbrauchLoeschenToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButtonStartScanProcess;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageVerbrauch;
        private System.Windows.Forms.TabPage tabPagePersonal;
        private System.Windows.Forms.TabPage tabPageZeiten;
        private System.Windows.Forms.DataGridView dataGridViewPersonal;
        private System.Windows.Forms.DataGridView dataGridViewEinsatzZeiten;
        private System.Windows.Forms.TabPage tabPageDynamisch;
        private System.Windows.Forms.DataGridView dataGridViewDynamisch;
        private System.Windows.Forms.TabPage tabPageFahrzeuge;
        private System.Windows.Forms.DataGridView dataGridViewFahrzeuge;
    }
}
