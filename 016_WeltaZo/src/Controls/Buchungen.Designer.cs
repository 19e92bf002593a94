namespace WeltaZo.Controls
{
    partial class Buchungen
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ListView lvErreichteBuchungspositionen;
        private System.Windows.Forms.ColumnHeader colBuchungsTyp;
        private System.Windows.Forms.ColumnHeader colPositionen;
        private System.Windows.Forms.ColumnHeader colMaxPositionen;
        private System.Windows.Forms.Label lblWarung;
        private ZenraVo.CTR.MiroVex VirtualTree1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lvErreichteBuchungspositionen = new System.Windows.Forms.ListView();
            this.colBuchungsTyp = new System.Windows.Forms.ColumnHeader();
            this.colPositionen = new System.Windows.Forms.ColumnHeader();
            this.colMaxPositionen = new System.Windows.Forms.ColumnHeader();
            this.lblWarung = new System.Windows.Forms.Label();
            this.VirtualTree1 = new ZenraVo.CTR.MiroVex();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.VirtualTree1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0);
            this.toolStrip1.Size = new System.Drawing.Size(659, 25);
            this.toolStrip1.TabIndex = 7;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.lvErreichteBuchungspositionen);
            this.splitContainer1.Panel1.Controls.Add(this.lblWarung);
            this.splitContainer1.Panel2.Controls.Add(this.VirtualTree1);
            this.splitContainer1.Size = new System.Drawing.Size(659, 443);
            this.splitContainer1.SplitterDistance = 90;
            this.splitContainer1.TabIndex = 10;
            // 
            // lvErreichteBuchungspositionen
            // 
            this.lvErreichteBuchungspositionen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colBuchungsTyp,
            this.colPositionen,
            this.colMaxPositionen});
            this.lvErreichteBuchungspositionen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvErreichteBuchungspositionen.FullRowSelect = true;
            this.lvErreichteBuchungspositionen.Location = new System.Drawing.Point(0, 15);
            this.lvErreichteBuchungspositionen.MultiSelect = false;
            this.lvErreichteBuchungspositionen.Name = "lvErreichteBuchungspositionen";
            this.lvErreichteBuchungspositionen.Size = new System.Drawing.Size(659, 75);
            this.lvErreichteBuchungspositionen.TabIndex = 3;
            this.lvErreichteBuchungspositionen.UseCompatibleStateImageBehavior = false;
            this.lvErreichteBuchungspositionen.View = System.Windows.Forms.View.Details;
            // 
            // colBuchungsTyp
            // 
            this.colBuchungsTyp.Text = "Buchungstyp";
            this.colBuchungsTyp.Width = 254;
            // 
            // colPositionen
            // 
            this.colPositionen.Text = "Vorgänge (Summe)";
            this.colPositionen.Width = 114;
            // 
            // colMaxPositionen
            // 
            this.colMaxPositionen.Text = "max. Vorgänge";
            this.colMaxPositionen.Width = 88;
            // 
            // lblWarung
            // 
            this.lblWarung.AutoEllipsis = true;
            this.lblWarung.AutoSize = true;
            this.lblWarung.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblWarung.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblWarung.ForeColor = System.Drawing.Color.IndianRed;
            this.lblWarung.Location = new System.Drawing.Point(0, 0);
            this.lblWarung.Name = "lblWarung";
            this.lblWarung.Size = new System.Drawing.Size(662, 15);
            this.lblWarung.TabIndex = 2;
            this.lblWarung.Text = "Achtung bei einem oder mehreren  Buchungsarten wurden die maximalen Buchungsvorgänge erreicht.";
            // 
            // VirtualTree1
            // 
            this.VirtualTree1.AllowDrop = true;
            this.VirtualTree1.AllowIndividualRowResize = false;
            this.VirtualTree1.AllowRowResize = false;
            this.VirtualTree1.AllowUserPinnedColumns = false;
            this.VirtualTree1.BackColor = System.Drawing.Color.White;
            this.VirtualTree1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.VirtualTree1.BackgroundImageMode = Infralution.Controls.ImageDrawMode.Centre;
            this.VirtualTree1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.VirtualTree1.ClipboardInsertActive = false;
            this.VirtualTree1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VirtualTree1.Font = new System.Drawing.Font("Arial", 9F);
            this.VirtualTree1.LineColor = System.Drawing.Color.Gray;
            this.VirtualTree1.Location = new System.Drawing.Point(0, 0);
            this.VirtualTree1.Name = "VirtualTree1";
            this.VirtualTree1.PrintBackgroundImage = false;
            this.VirtualTree1.RowOddStyle.BackColor = System.Drawing.Color.White;
            this.VirtualTree1.RowOddStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.VirtualTree1.RowSelectedStyle.AlphaBlend = ((byte)(200));
            this.VirtualTree1.RowSelectedStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.VirtualTree1.RowSelectedStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.VirtualTree1.RowSelectedStyle.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.VirtualTree1.RowSelectedStyle.BorderWidth = 1;
            this.VirtualTree1.RowSelectedStyle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.VirtualTree1.RowSelectedStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.VirtualTree1.RowSelectedUnfocusedStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.VirtualTree1.RowSelectedUnfocusedStyle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.VirtualTree1.RowSelectedUnfocusedStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.VirtualTree1.RowStyle.AlphaBlend = ((byte)(255));
            this.VirtualTree1.RowStyle.BackColor = System.Drawing.Color.White;
            this.VirtualTree1.RowStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.VirtualTree1.RowStyle.BorderWidth = 1;
            this.VirtualTree1.SelektionsSuche = false;
            this.VirtualTree1.ShowColumnOptions = false;
            this.VirtualTree1.ShowRootRow = false;
            this.VirtualTree1.Size = new System.Drawing.Size(659, 349);
            this.VirtualTree1.TabIndex = 7;
            this.VirtualTree1.UseCellWidgets = true;
            this.VirtualTree1.UserRights = null;
            this.VirtualTree1.SortColumnChanged += new System.EventHandler(this.VirtualTree1_SortColumnChanged);
            // 
            // Buchungen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "Buchungen";
            this.Size = new System.Drawing.Size(659, 468);
            this.Load += new System.EventHandler(this.Buchungen_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.VirtualTree1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
