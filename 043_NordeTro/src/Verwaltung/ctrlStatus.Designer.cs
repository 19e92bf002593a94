namespace NordeTro.Verwaltung
{
    partial class ctrlStatus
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
            this.DGV_Status = new System.Windows.Forms.DataGridView();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Status)).BeginInit();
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
            this.toolStrip1.Size = new System.Drawing.Size(585, 25);
            this.toolStrip1.TabIndex = 15;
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
            // DGV_Status
            // 
            this.DGV_Status.AllowUserToAddRows = false;
            this.DGV_Status.AllowUserToDeleteRows = false;
            this.DGV_Status.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
            this.DGV_Status.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.DGV_Status.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DGV_Status.BackgroundColor = System.Drawing.Color.White;
            this.DGV_Status.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGV_Status.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGV_Status.Location = new System.Drawing.Point(0, 25);
            this.DGV_Status.MultiSelect = false;
            this.DGV_Status.Name = "DGV_Status";
            this.DGV_Status.ReadOnly = true;
            this.DGV_Status.RowHeadersVisible = false;
            this.DGV_Status.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGV_Status.Size = new System.Drawing.Size(585, 327);
            this.DGV_Status.TabIndex = 16;
            this.DGV_Status.DoubleClick += new System.EventHandler(this.DGV_Status_DoubleClick);
            // 
            // ctrlStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DGV_Status);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Name = "ctrlStatus";
            this.Size = new System.Drawing.Size(585, 352);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_Status)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnNeu;
        private System.Windows.Forms.ToolStripButton tsbtnBearbeiten;
        private System.Windows.Forms.ToolStripButton tsbtnLoeschen;
        private System.Windows.Forms.DataGridView DGV_Status;
    }
}
