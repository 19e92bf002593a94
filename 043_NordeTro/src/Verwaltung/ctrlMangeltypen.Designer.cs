namespace NordeTro.Verwaltung
{
    partial class ctrlMangeltypen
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnNeu = new System.Windows.Forms.ToolStripButton();
            this.tsbtnBearbeiten = new System.Windows.Forms.ToolStripButton();
            this.tsbtnLoeschen = new System.Windows.Forms.ToolStripButton();
            this.DGV_Mangeltypen = new System.Windows.Forms.DataGridView();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Mangeltypen)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNeu,
            this.tsbtnBearbeiten,
            this.tsbtnLoeschen});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(579, 25);
            this.toolStrip1.TabIndex = 16;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbtnNeu
            // 
            this.tsbtnNeu.Image = global::NordeTro.Properties.Resources.add;
            this.tsbtnNeu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnNeu.Name = "tsbtnNeu";
            this.tsbtnNeu.Size = new System.Drawing.Size(49, 22);
            this.tsbtnNeu.Text = "Neu";
            this.tsbtnNeu.Click += new System.EventHandler(this.tsbtnNeu_Click);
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
            // DGV_Mangeltypen
            // 
            this.DGV_Mangeltypen.AllowUserToAddRows = false;
            this.DGV_Mangeltypen.AllowUserToDeleteRows = false;
            this.DGV_Mangeltypen.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
            this.DGV_Mangeltypen.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.DGV_Mangeltypen.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DGV_Mangeltypen.BackgroundColor = System.Drawing.Color.White;
            this.DGV_Mangeltypen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGV_Mangeltypen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGV_Mangeltypen.Location = new System.Drawing.Point(0, 25);
            this.DGV_Mangeltypen.MultiSelect = false;
            this.DGV_Mangeltypen.Name = "DGV_Mangeltypen";
            this.DGV_Mangeltypen.ReadOnly = true;
            this.DGV_Mangeltypen.RowHeadersVisible = false;
            this.DGV_Mangeltypen.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGV_Mangeltypen.Size = new System.Drawing.Size(579, 292);
            this.DGV_Mangeltypen.TabIndex = 17;
            // 
            // ctrlMangeltypen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DGV_Mangeltypen);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Name = "ctrlMangeltypen";
            this.Size = new System.Drawing.Size(579, 317);
            this.Load += new System.EventHandler(this.ctrlMangeltypen_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Mangeltypen)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnNeu;
        private System.Windows.Forms.ToolStripButton tsbtnBearbeiten;
        private System.Windows.Forms.ToolStripButton tsbtnLoeschen;
        private System.Windows.Forms.DataGridView DGV_Mangeltypen;
    }
}
