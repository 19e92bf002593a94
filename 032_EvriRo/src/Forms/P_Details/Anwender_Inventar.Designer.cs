namespace EvriRo.Forms.P_Details
{
    partial class Anwender_Inventar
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

        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.VirtualTree1 = new ZenraVo.CTR.MiroVex();
            ((System.ComponentModel.ISupportInitialize)(this.VirtualTree1)).BeginInit();
            this.SuspendLayout();
            // 
            // tsMain
            // 
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.Location = new System.Drawing.Point(0, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(724, 25);
            this.tsMain.TabIndex = 13;
            this.tsMain.Text = "toolStrip1";
            // 
            // VirtualTree1
            // 
            this.VirtualTree1.AllowDrop = true;
            this.VirtualTree1.AllowIndividualRowResize = false;
            this.VirtualTree1.AllowUserPinnedColumns = false;
            this.VirtualTree1.BackColor = System.Drawing.Color.White;
            this.VirtualTree1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.VirtualTree1.BackgroundImageMode = (Infralution.Controls.ImageDrawMode)2;
            this.VirtualTree1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.VirtualTree1.ClipboardInsertActive = false;
            this.VirtualTree1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VirtualTree1.Font = new System.Drawing.Font("Arial", 9F);
            this.VirtualTree1.LineColor = System.Drawing.Color.Gray;
            this.VirtualTree1.Location = new System.Drawing.Point(0, 25);
            this.VirtualTree1.Name = "VirtualTree1";
            this.VirtualTree1.PrintBackgroundImage = false;
            this.VirtualTree1.RowOddStyle.BackColor = System.Drawing.Color.White;
            this.VirtualTree1.RowOddStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.VirtualTree1.RowSelectedStyle.AlphaBlend = ((byte)(200));
            this.VirtualTree1.RowSelectedStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.VirtualTree1.RowSelectedStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.VirtualTree1.RowSelectedStyle.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.VirtualTree1.RowSelectedStyle.BorderWidth = 1;
            this.VirtualTree1.RowSelectedStyle.Font = new System.Drawing.Font("Arial", 8.25F);
            this.VirtualTree1.RowSelectedStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.VirtualTree1.RowSelectedUnfocusedStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.VirtualTree1.RowSelectedUnfocusedStyle.Font = new System.Drawing.Font("Arial", 8.25F);
            this.VirtualTree1.RowSelectedUnfocusedStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.VirtualTree1.RowStyle.AlphaBlend = ((byte)(255));
            this.VirtualTree1.RowStyle.BackColor = System.Drawing.Color.White;
            this.VirtualTree1.RowStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.VirtualTree1.RowStyle.BorderWidth = 1;
            this.VirtualTree1.SelektionsSuche = false;
            this.VirtualTree1.ShowColumnOptions = false;
            this.VirtualTree1.ShowRootRow = false;
            this.VirtualTree1.Size = new System.Drawing.Size(724, 524);
            this.VirtualTree1.TabIndex = 14;
            this.VirtualTree1.UseCellWidgets = true;
            this.VirtualTree1.UserRights = null;
            this.VirtualTree1.DoubleClick += new System.EventHandler(this.VirtualTree1_DoubleClick);
            // 
            // Anwender_Inventar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.VirtualTree1);
            this.Controls.Add(this.tsMain);
            this.Name = "Anwender_Inventar";
            this.Size = new System.Drawing.Size(724, 549);
            ((System.ComponentModel.ISupportInitialize)(this.VirtualTree1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip tsMain;
        private ZenraVo.CTR.MiroVex VirtualTree1;
    }
}
