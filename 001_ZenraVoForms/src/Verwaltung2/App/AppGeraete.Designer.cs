namespace ZenraVo.Forms.Verwaltung2.App
{
    partial class AppGeraete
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
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("Aktiv", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("Inaktiv", System.Windows.Forms.HorizontalAlignment.Left);
            this.toolStripHeader = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnHeaderDeaktivieren = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnHeaderLoeschen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnRefresh = new System.Windows.Forms.ToolStripButton();
            this.elnoNoLvGeraete = new ZenraVo.CTR.ElnoNoListView();
            this.tsbtnHeaderRename = new System.Windows.Forms.ToolStripButton();
            this.toolStripHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripHeader
            // 
            this.toolStripHeader.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripHeader.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.tsbtnHeaderDeaktivieren,
            this.toolStripSeparator2,
            this.tsbtnHeaderLoeschen,
            this.toolStripSeparator3,
            this.tsbtnRefresh,
            this.tsbtnHeaderRename});
            this.toolStripHeader.Location = new System.Drawing.Point(0, 0);
            this.toolStripHeader.Name = "toolStripHeader";
            this.toolStripHeader.Size = new System.Drawing.Size(678, 25);
            this.toolStripHeader.TabIndex = 8;
            this.toolStripHeader.Text = "toolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnHeaderDeaktivieren
            // 
            this.tsbtnHeaderDeaktivieren.Enabled = false;
            this.tsbtnHeaderDeaktivieren.Image = global::ZenraVo.Properties.Resources.edit;
            this.tsbtnHeaderDeaktivieren.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnHeaderDeaktivieren.Name = "tsbtnHeaderDeaktivieren";
            this.tsbtnHeaderDeaktivieren.Size = new System.Drawing.Size(122, 22);
            this.tsbtnHeaderDeaktivieren.Text = "Gerät deaktivieren";
            this.tsbtnHeaderDeaktivieren.Click += new System.EventHandler(this.tsbtnHeaderDeaktivieren_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnHeaderLoeschen
            // 
            this.tsbtnHeaderLoeschen.Enabled = false;
            this.tsbtnHeaderLoeschen.Image = global::ZenraVo.Properties.Resources.delete;
            this.tsbtnHeaderLoeschen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnHeaderLoeschen.Name = "tsbtnHeaderLoeschen";
            this.tsbtnHeaderLoeschen.Size = new System.Drawing.Size(99, 22);
            this.tsbtnHeaderLoeschen.Text = "Gerät löschen";
            this.tsbtnHeaderLoeschen.Click += new System.EventHandler(this.tsbtnHeaderLoeschen_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnRefresh
            // 
            this.tsbtnRefresh.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnRefresh.Image = global::ZenraVo.Properties.Resources.arrow_refresh;
            this.tsbtnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnRefresh.Name = "tsbtnRefresh";
            this.tsbtnRefresh.Size = new System.Drawing.Size(23, 22);
            this.tsbtnRefresh.Text = "Aktualisieren";
            this.tsbtnRefresh.Click += new System.EventHandler(this.tsbtnRefresh_Click);
            // 
            // elnoNoLvGeraete
            // 
            this.elnoNoLvGeraete.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elnoNoLvGeraete.FullRowSelect = true;
            listViewGroup1.Header = "Aktiv";
            listViewGroup1.Name = "lvgAktiviert";
            listViewGroup2.Header = "Inaktiv";
            listViewGroup2.Name = "lvgDeaktiviert";
            this.elnoNoLvGeraete.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2});
            this.elnoNoLvGeraete.Location = new System.Drawing.Point(0, 25);
            this.elnoNoLvGeraete.MultiSelect = false;
            this.elnoNoLvGeraete.Name = "elnoNoLvGeraete";
            this.elnoNoLvGeraete.OwnerDraw = true;
            this.elnoNoLvGeraete.Size = new System.Drawing.Size(678, 495);
            this.elnoNoLvGeraete.TabIndex = 13;
            this.elnoNoLvGeraete.UseCompatibleStateImageBehavior = false;
            this.elnoNoLvGeraete.View = System.Windows.Forms.View.Details;
            this.elnoNoLvGeraete.SelectedIndexChanged += new System.EventHandler(this.elnoNoLvGeraete_SelectedIndexChanged);
            // 
            // tsbtnHeaderRename
            // 
            this.tsbtnHeaderRename.Enabled = false;
            this.tsbtnHeaderRename.Image = global::ZenraVo.Properties.Resources.GlobalEdit;
            this.tsbtnHeaderRename.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnHeaderRename.Name = "tsbtnHeaderRename";
            this.tsbtnHeaderRename.Size = new System.Drawing.Size(129, 22);
            this.tsbtnHeaderRename.Text = "Gerät umbenennen";
            this.tsbtnHeaderRename.Click += new System.EventHandler(this.tsbtnHeaderRename_Click);
            // 
            // AppGeraete
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.elnoNoLvGeraete);
            this.Controls.Add(this.toolStripHeader);
            this.Name = "AppGeraete";
            this.Size = new System.Drawing.Size(678, 520);
            this.toolStripHeader.ResumeLayout(false);
            this.toolStripHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStripHeader;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnHeaderDeaktivieren;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbtnHeaderLoeschen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private CTR.ElnoNoListView elnoNoLvGeraete;
        private System.Windows.Forms.ToolStripButton tsbtnRefresh;
        private System.Windows.Forms.ToolStripButton tsbtnHeaderRename;
    }
}
