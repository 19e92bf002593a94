namespace EvriRo.Verwaltung.Status
{
    partial class vStatus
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
          this.toolStripDienstgrade = new System.Windows.Forms.ToolStrip();
          this.tsbtnStatusAnlegen = new System.Windows.Forms.ToolStripButton();
          this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
          this.tsbtnStatusBearbeiten = new System.Windows.Forms.ToolStripButton();
          this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
          this.tsbtStatusLoeschen = new System.Windows.Forms.ToolStripButton();
          this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
          this.tslblBenutzerSuchen = new System.Windows.Forms.ToolStripLabel();
          this.tstxtSuchen = new System.Windows.Forms.ToolStripTextBox();
          this.listView1 = new System.Windows.Forms.ListView();
          this.colStatus = new System.Windows.Forms.ColumnHeader();
          this.toolStripDienstgrade.SuspendLayout();
          this.SuspendLayout();
          // 
          // toolStripDienstgrade
          // 
          this.toolStripDienstgrade.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
          this.toolStripDienstgrade.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnStatusAnlegen,
            this.toolStripSeparator1,
            this.tsbtnStatusBearbeiten,
            this.toolStripSeparator2,
            this.tsbtStatusLoeschen,
            this.toolStripSeparator3,
            this.tslblBenutzerSuchen,
            this.tstxtSuchen});
          this.toolStripDienstgrade.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
          this.toolStripDienstgrade.Location = new System.Drawing.Point(0, 0);
          this.toolStripDienstgrade.Name = "toolStripDienstgrade";
          this.toolStripDienstgrade.Size = new System.Drawing.Size(898, 25);
          this.toolStripDienstgrade.TabIndex = 14;
          this.toolStripDienstgrade.Text = "toolStrip1";
          // 
          // tsbtnStatusAnlegen
          // 
          this.tsbtnStatusAnlegen.Image = global::EvriRo.Properties.Resources.add;
          this.tsbtnStatusAnlegen.ImageTransparentColor = System.Drawing.Color.Magenta;
          this.tsbtnStatusAnlegen.Name = "tsbtnStatusAnlegen";
          this.tsbtnStatusAnlegen.Size = new System.Drawing.Size(104, 22);
          this.tsbtnStatusAnlegen.Text = "Status anlegen";
          this.tsbtnStatusAnlegen.Click += new System.EventHandler(this.tsbtnStatusAnlegen_Click);
          // 
          // toolStripSeparator1
          // 
          this.toolStripSeparator1.Name = "toolStripSeparator1";
          this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
          // 
          // tsbtnStatusBearbeiten
          // 
          this.tsbtnStatusBearbeiten.Enabled = false;
          this.tsbtnStatusBearbeiten.Image = global::EvriRo.Properties.Resources.edit;
          this.tsbtnStatusBearbeiten.ImageTransparentColor = System.Drawing.Color.Magenta;
          this.tsbtnStatusBearbeiten.Name = "tsbtnStatusBearbeiten";
          this.tsbtnStatusBearbeiten.Size = new System.Drawing.Size(118, 22);
          this.tsbtnStatusBearbeiten.Text = "Status bearbeiten";
          this.tsbtnStatusBearbeiten.Click += new System.EventHandler(this.tsbtnStatusBearbeiten_Click);
          // 
          // toolStripSeparator2
          // 
          this.toolStripSeparator2.Name = "toolStripSeparator2";
          this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
          // 
          // tsbtStatusLoeschen
          // 
          this.tsbtStatusLoeschen.Enabled = false;
          this.tsbtStatusLoeschen.Image = global::EvriRo.Properties.Resources.delete;
          this.tsbtStatusLoeschen.ImageTransparentColor = System.Drawing.Color.Magenta;
          this.tsbtStatusLoeschen.Name = "tsbtStatusLoeschen";
          this.tsbtStatusLoeschen.Size = new System.Drawing.Size(103, 22);
          this.tsbtStatusLoeschen.Text = "Status löschen";
          this.tsbtStatusLoeschen.Click += new System.EventHandler(this.tsbtStatusLoeschen_Click);
          // 
          // toolStripSeparator3
          // 
          this.toolStripSeparator3.Name = "toolStripSeparator3";
          this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
          // 
          // tslblBenutzerSuchen
          // 
          this.tslblBenutzerSuchen.Name = "tslblBenutzerSuchen";
          this.tslblBenutzerSuchen.Size = new System.Drawing.Size(49, 22);
          this.tslblBenutzerSuchen.Text = "Suchen:";
          // 
          // tstxtSuchen
          // 
          this.tstxtSuchen.AutoSize = false;
          this.tstxtSuchen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
          this.tstxtSuchen.Name = "tstxtSuchen";
          this.tstxtSuchen.Size = new System.Drawing.Size(200, 25);
          this.tstxtSuchen.TextChanged += new System.EventHandler(this.tstxtSuchen_TextChanged);
          // 
          // listView1
          // 
          this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colStatus});
          this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
          this.listView1.FullRowSelect = true;
          this.listView1.HideSelection = false;
          this.listView1.Location = new System.Drawing.Point(0, 25);
          this.listView1.Name = "listView1";
          this.listView1.Size = new System.Drawing.Size(898, 561);
          this.listView1.TabIndex = 15;
          this.listView1.UseCompatibleStateImageBehavior = false;
          this.listView1.View = System.Windows.Forms.View.Details;
          this.listView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView1_ColumnClick);
          this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged_1);
          // 
          // colStatus
          // 
          this.colStatus.Text = "Status";
          this.colStatus.Width = 400;
          // 
          // vStatus
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.Controls.Add(this.listView1);
          this.Controls.Add(this.toolStripDienstgrade);
          this.Name = "vStatus";
          this.Size = new System.Drawing.Size(898, 586);
          this.Load += new System.EventHandler(this.vStatus_Load);
          this.toolStripDienstgrade.ResumeLayout(false);
          this.toolStripDienstgrade.PerformLayout();
          this.ResumeLayout(false);
          this.PerformLayout();

      }

      #endregion

      private System.Windows.Forms.ToolStrip toolStripDienstgrade;
      private System.Windows.Forms.ToolStripButton tsbtnStatusAnlegen;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
      private System.Windows.Forms.ToolStripButton tsbtnStatusBearbeiten;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
      private System.Windows.Forms.ToolStripButton tsbtStatusLoeschen;
      private System.Windows.Forms.ListView listView1;
      private System.Windows.Forms.ColumnHeader colStatus;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
      private System.Windows.Forms.ToolStripLabel tslblBenutzerSuchen;
      private System.Windows.Forms.ToolStripTextBox tstxtSuchen;
    }
}
