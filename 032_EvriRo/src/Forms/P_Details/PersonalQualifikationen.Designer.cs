namespace EvriRo.Forms.P_Details
{
    partial class PersonalQualifikationen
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
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsbtn_Qualifikation_zuweisen = new System.Windows.Forms.ToolStripButton();
            this.tsbtnAendern = new System.Windows.Forms.ToolStripButton();
            this.tsbtnQualifikation_entfernen = new System.Windows.Forms.ToolStripButton();
            this.virtualTree1 = new EvriRo.Controls.MiroVex();
            this.tsMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.virtualTree1)).BeginInit();
            this.SuspendLayout();
            // 
            // tsMain
            // 
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtn_Qualifikation_zuweisen,
            this.tsbtnAendern,
            this.tsbtnQualifikation_entfernen});
            this.tsMain.Location = new System.Drawing.Point(0, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(771, 25);
            this.tsMain.TabIndex = 14;
            this.tsMain.Text = "toolStrip1";
            // 
            // tsbtn_Qualifikation_zuweisen
            // 
            this.tsbtn_Qualifikation_zuweisen.Image = EvriRo.Properties.Resources.add;
            this.tsbtn_Qualifikation_zuweisen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtn_Qualifikation_zuweisen.Name = "tsbtn_Qualifikation_zuweisen";
            this.tsbtn_Qualifikation_zuweisen.Size = new System.Drawing.Size(146, 22);
            this.tsbtn_Qualifikation_zuweisen.Text = "Qualifikation zuweisen";
            this.tsbtn_Qualifikation_zuweisen.Click += new System.EventHandler(this.tsbtn_Qualifikation_zuweisen_Click);
            // 
            // tsbtnAendern
            // 
            this.tsbtnAendern.Enabled = false;
            this.tsbtnAendern.Image = EvriRo.Properties.Resources.edit;
            this.tsbtnAendern.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAendern.Name = "tsbtnAendern";
            this.tsbtnAendern.Size = new System.Drawing.Size(151, 22);
            this.tsbtnAendern.Text = "Qualifikation verändern";
            this.tsbtnAendern.Click += new System.EventHandler(this.tsbtnAendern_Click);
            // 
            // tsbtnQualifikation_entfernen
            // 
            this.tsbtnQualifikation_entfernen.Enabled = false;
            this.tsbtnQualifikation_entfernen.Image = EvriRo.Properties.Resources.delete;
            this.tsbtnQualifikation_entfernen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnQualifikation_entfernen.Name = "tsbtnQualifikation_entfernen";
            this.tsbtnQualifikation_entfernen.Size = new System.Drawing.Size(149, 22);
            this.tsbtnQualifikation_entfernen.Text = "Qualifikation entfernen";
            this.tsbtnQualifikation_entfernen.Click += new System.EventHandler(this.tsbtnQualifikation_entfernen_Click);
            // 
            // virtualTree1
            // 
            this.virtualTree1.AllowDrop = true;
            this.virtualTree1.AllowIndividualRowResize = false;
            this.virtualTree1.AllowRowResize = false;
            this.virtualTree1.AllowUserPinnedColumns = false;
            this.virtualTree1.AutoFitColumns = true;
            this.virtualTree1.BackColor = System.Drawing.Color.White;
            this.virtualTree1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.virtualTree1.BackgroundImageMode = Infralution.Controls.ImageDrawMode.Tile;
            this.virtualTree1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.virtualTree1.ClipboardInsertActive = false;
            this.virtualTree1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.virtualTree1.Font = new System.Drawing.Font("Arial", 9F);
            this.virtualTree1.HeaderStyle.VertAlignment = System.Drawing.StringAlignment.Near;
            this.virtualTree1.LineColor = System.Drawing.Color.Gray;
            this.virtualTree1.Location = new System.Drawing.Point(0, 25);
            this.virtualTree1.Name = "virtualTree1";
            this.virtualTree1.PrintBackgroundImage = false;
            this.virtualTree1.RowOddStyle.BackColor = System.Drawing.Color.White;
            this.virtualTree1.RowOddStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.virtualTree1.RowOddStyle.BorderWidth = 1;
            this.virtualTree1.RowSelectedStyle.AlphaBlend = ((byte)(200));
            this.virtualTree1.RowSelectedStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.virtualTree1.RowSelectedStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.virtualTree1.RowSelectedStyle.BorderWidth = 1;
            this.virtualTree1.RowSelectedStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.virtualTree1.RowSelectedUnfocusedStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.virtualTree1.RowSelectedUnfocusedStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.virtualTree1.RowStyle.BackColor = System.Drawing.Color.White;
            this.virtualTree1.RowStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.virtualTree1.RowStyle.BorderWidth = 1;
            this.virtualTree1.SelektionsSuche = false;
            this.virtualTree1.ShowColumnOptions = false;
            this.virtualTree1.ShowRootRow = false;
            this.virtualTree1.Size = new System.Drawing.Size(771, 437);
            this.virtualTree1.TabIndex = 15;
            this.virtualTree1.SelectionChanged += new System.EventHandler(this.virtualTree1_SelectionChanged);
            this.virtualTree1.CellDoubleClick += new System.EventHandler(this.tsbtnAendern_Click);
            // 
            // PersonalQualifikationen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.virtualTree1);
            this.Controls.Add(this.tsMain);
            this.Name = "PersonalQualifikationen";
            this.Size = new System.Drawing.Size(771, 462);
            this.Load += new System.EventHandler(this.PersonalQualifikationen_Load);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.virtualTree1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private EvriRo.Controls.MiroVex virtualTree1;
        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton tsbtn_Qualifikation_zuweisen;
        private System.Windows.Forms.ToolStripButton tsbtnQualifikation_entfernen;
        private System.Windows.Forms.ToolStripButton tsbtnAendern;
    }
}
