using System.Windows.Forms;

namespace ZenraVo.CTR.DynamischeListen
{
	partial class ctr_DynamicList
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtn_NeuerEintrag = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtn_Eintrag_bearbeiten = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtn_Eintrag_loeschen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtn_Excel = new System.Windows.Forms.ToolStripButton();
            this.tsbtn_Berichte = new System.Windows.Forms.ToolStripSplitButton();
            this.bekleidungsanforderungenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.miroVex1 = new MiroVex();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.miroVex1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtn_NeuerEintrag,
            this.toolStripSeparator2,
            this.tsbtn_Eintrag_bearbeiten,
            this.toolStripSeparator3,
            this.tsbtn_Eintrag_loeschen,
            this.toolStripSeparator4,
            this.tsbtn_Excel,
            this.tsbtn_Berichte});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.toolStrip1.Size = new System.Drawing.Size(768, 25);
            this.toolStrip1.TabIndex = 12;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbtn_NeuerEintrag
            // 
            this.tsbtn_NeuerEintrag.Enabled = false;
            this.tsbtn_NeuerEintrag.Image = global::ZenraVo.CTR.Properties.Resources.add;
            this.tsbtn_NeuerEintrag.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtn_NeuerEintrag.Name = "tsbtn_NeuerEintrag";
            this.tsbtn_NeuerEintrag.Size = new System.Drawing.Size(99, 22);
            this.tsbtn_NeuerEintrag.Text = "Neuer Eintrag";
            this.tsbtn_NeuerEintrag.Click += new System.EventHandler(this.tsbtn_NeuerEintrag_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtn_Eintrag_bearbeiten
            // 
            this.tsbtn_Eintrag_bearbeiten.Enabled = false;
            this.tsbtn_Eintrag_bearbeiten.Image = global::ZenraVo.CTR.Properties.Resources.bearbeiten;
            this.tsbtn_Eintrag_bearbeiten.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtn_Eintrag_bearbeiten.Name = "tsbtn_Eintrag_bearbeiten";
            this.tsbtn_Eintrag_bearbeiten.Size = new System.Drawing.Size(123, 22);
            this.tsbtn_Eintrag_bearbeiten.Text = "Eintrag bearbeiten";
            this.tsbtn_Eintrag_bearbeiten.Click += new System.EventHandler(this.tsbtn_Eintrag_bearbeiten_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtn_Eintrag_loeschen
            // 
            this.tsbtn_Eintrag_loeschen.Enabled = false;
            this.tsbtn_Eintrag_loeschen.Image = global::ZenraVo.CTR.Properties.Resources.delete;
            this.tsbtn_Eintrag_loeschen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtn_Eintrag_loeschen.Name = "tsbtn_Eintrag_loeschen";
            this.tsbtn_Eintrag_loeschen.Size = new System.Drawing.Size(108, 22);
            this.tsbtn_Eintrag_loeschen.Text = "Eintrag löschen";
            this.tsbtn_Eintrag_loeschen.Click += new System.EventHandler(this.tsbtn_Eintrag_loeschen_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtn_Excel
            // 
            this.tsbtn_Excel.Enabled = false;
            this.tsbtn_Excel.Image = global::ZenraVo.CTR.Properties.Resources.excel;
            this.tsbtn_Excel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtn_Excel.Name = "tsbtn_Excel";
            this.tsbtn_Excel.Size = new System.Drawing.Size(110, 22);
            this.tsbtn_Excel.Text = "Export";
            this.tsbtn_Excel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtn_Excel.Click += new System.EventHandler(this.tsbtn_Excel_Click);
            // 
            // tsbtn_Berichte
            // 
            this.tsbtn_Berichte.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bekleidungsanforderungenToolStripMenuItem});
            this.tsbtn_Berichte.Image = global::ZenraVo.CTR.Properties.Resources.ActualSizeHS;
            this.tsbtn_Berichte.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtn_Berichte.Name = "tsbtn_Berichte";
            this.tsbtn_Berichte.Size = new System.Drawing.Size(82, 22);
            this.tsbtn_Berichte.Text = "Berichte";
            // 
            // bekleidungsanforderungenToolStripMenuItem
            // 
            this.bekleidungsanforderungenToolStripMenuItem.Name = "bekleidungsanforderungenToolStripMenuItem";
            this.bekleidungsanforderungenToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.bekleidungsanforderungenToolStripMenuItem.Text = "Bekleidungsanforderungen";
            this.bekleidungsanforderungenToolStripMenuItem.Visible = false;
            this.bekleidungsanforderungenToolStripMenuItem.Click += new System.EventHandler(this.bekleidungsanforderungenToolStripMenuItem_Click);
            // 
            //miroVex1
            // 
            this.miroVex1.AllowDrop = true;
            this.miroVex1.AllowIndividualRowResize = false;
            this.miroVex1.AllowUserPinnedColumns = false;
            this.miroVex1.BackColor = System.Drawing.Color.White;
            this.miroVex1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.miroVex1.BackgroundImageMode = Infralution.Controls.ImageDrawMode.Scale;
            this.miroVex1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.miroVex1.ClipboardInsertActive = false;
            this.miroVex1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.miroVex1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.miroVex1.LineColor = System.Drawing.Color.Gray;
            this.miroVex1.LineStyle = Infralution.Controls.VirtualTree.LineStyle.Dotted;
            this.miroVex1.Location = new System.Drawing.Point(0, 25);
            this.miroVex1.Name = "miroVex1";
            this.miroVex1.RowEvenStyle.BorderWidth = 1;
            this.miroVex1.RowOddStyle.BorderWidth = 1;
            this.miroVex1.RowStyle.BorderWidth = 1;
            this.miroVex1.SelektionsSuche = false;
            this.miroVex1.ShowColumnOptions = false;
            this.miroVex1.ShowRootRow = false;
            this.miroVex1.Size = new System.Drawing.Size(768, 453);
            this.miroVex1.TabIndex = 0;
            this.miroVex1.UseCellWidgets = true;
            this.miroVex1.UserRights = null;
            this.miroVex1.SelectionChanged += new System.EventHandler(this.miroVex1_SelectionChanged);
            this.miroVex1.CellDoubleClick += new System.EventHandler(this.tsbtn_Eintrag_bearbeiten_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.miroVex1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "ctr_DynamicList";
            this.Size = new System.Drawing.Size(768, 478);
            this.Load += new System.EventHandler(this.ctr_DynamicList_Load);
            this.SizeChanged += new System.EventHandler(this.ctr_DynamicList_SizeChanged);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.miroVex1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion

        private MiroVex miroVex1;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbtn_NeuerEintrag;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton tsbtn_Eintrag_bearbeiten;
        private ToolStripButton tsbtn_Eintrag_loeschen;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsbtn_Excel;
        private ToolStripSplitButton tsbtn_Berichte;
        private ToolStripMenuItem bekleidungsanforderungenToolStripMenuItem;

       

 
	}
}
