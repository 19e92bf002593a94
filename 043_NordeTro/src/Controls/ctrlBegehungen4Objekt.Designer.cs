namespace NordeTro.Controls
{
    partial class ctrlBegehungen4Objekt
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.DGV_Begehungen = new System.Windows.Forms.DataGridView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnBearbeiten = new System.Windows.Forms.ToolStripButton();
            this.tsbtnLoeschen = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Begehungen)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // DGV_Begehungen
            // 
            this.DGV_Begehungen.AllowUserToAddRows = false;
            this.DGV_Begehungen.AllowUserToDeleteRows = false;
            this.DGV_Begehungen.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.GhostWhite;
            this.DGV_Begehungen.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DGV_Begehungen.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DGV_Begehungen.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.DGV_Begehungen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGV_Begehungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGV_Begehungen.Location = new System.Drawing.Point(0, 25);
            this.DGV_Begehungen.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.DGV_Begehungen.MultiSelect = false;
            this.DGV_Begehungen.Name = "DGV_Begehungen";
            this.DGV_Begehungen.ReadOnly = true;
            this.DGV_Begehungen.RowHeadersVisible = false;
            this.DGV_Begehungen.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGV_Begehungen.Size = new System.Drawing.Size(1079, 547);
            this.DGV_Begehungen.TabIndex = 23;
            this.DGV_Begehungen.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DGV_Begehungen_CellFormatting);
            this.DGV_Begehungen.SelectionChanged += new System.EventHandler(this.DGV_Begehungen_SelectionChanged);
            this.DGV_Begehungen.DoubleClick += new System.EventHandler(this.DGV_Begehungen_DoubleClick);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnBearbeiten,
            this.tsbtnLoeschen});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1079, 25);
            this.toolStrip1.TabIndex = 24;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbtnBearbeiten
            // 
            this.tsbtnBearbeiten.Image = global::NordeTro.Properties.Resources.edit;
            this.tsbtnBearbeiten.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnBearbeiten.Name = "tsbtnBearbeiten";
            this.tsbtnBearbeiten.Size = new System.Drawing.Size(83, 22);
            this.tsbtnBearbeiten.Text = "Bearbeiten";
            this.tsbtnBearbeiten.Click += new System.EventHandler(this.tsbtnBearbeiten_Click);
            // 
            // tsbtnLoeschen
            // 
            this.tsbtnLoeschen.Image = global::NordeTro.Properties.Resources.delete;
            this.tsbtnLoeschen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnLoeschen.Name = "tsbtnLoeschen";
            this.tsbtnLoeschen.Size = new System.Drawing.Size(71, 22);
            this.tsbtnLoeschen.Text = "Löschen";
            this.tsbtnLoeschen.Click += new System.EventHandler(this.tsbtnLoeschen_Click);
            // 
            // ctrlBegehungen4Objekt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DGV_Begehungen);
            this.Controls.Add(this.toolStrip1);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "ctrlBegehungen4Objekt";
            this.Size = new System.Drawing.Size(1079, 572);
            this.Load += new System.EventHandler(this.ctrlBegehungen4Objekt_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Begehungen)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView DGV_Begehungen;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnBearbeiten;
        private System.Windows.Forms.ToolStripButton tsbtnLoeschen;
    }
}
