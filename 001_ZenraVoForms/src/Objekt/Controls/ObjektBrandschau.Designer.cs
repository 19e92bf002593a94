namespace ZenraVo.Forms.Objekt.Controls
{
    using Infralution.Controls.VirtualTree;
    partial class ObjektBrandschau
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObjektBrandschau));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnBrandschauDefinieren = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnNeueBrandschau = new System.Windows.Forms.ToolStripButton();
            this.cmStripTermin = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiTerminAendern = new System.Windows.Forms.ToolStripMenuItem();
            this.cmStripBrandschau = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiBrandschauterminAendern = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBrandschauAnlassAendern = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBrandschauLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiBrandschauDurchfuehren = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiNeueNotiz = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.item_Ankuendigung_Brandschau = new System.Windows.Forms.ToolStripMenuItem();
            this.cmStripNotiz = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiNotizBearbeiten = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNotizLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.cmStripBrandschauHistorie = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiBrandschauAnsehen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem13 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.mItem_AnordnungBVM = new System.Windows.Forms.ToolStripMenuItem();
            this.mItem_AnordnungBVM_Erinnerung = new System.Windows.Forms.ToolStripMenuItem();
            this.cmStellungname = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.virtualTree1 = new ZenraVo.CTR.ElnoNoBrandschauTree();
            this.toolStrip1.SuspendLayout();
            this.cmStripTermin.SuspendLayout();
            this.cmStripBrandschau.SuspendLayout();
            this.cmStripNotiz.SuspendLayout();
            this.cmStripBrandschauHistorie.SuspendLayout();
            this.cmStellungname.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.virtualTree1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNeueBrandschau,
            this.toolStripSeparator1,
            this.tsbtnBrandschauDefinieren});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tsbtnBrandschauDefinieren
            // 
            this.tsbtnBrandschauDefinieren.Image = global::ZenraVo.Properties.Resources.stellungnahme_add;
            resources.ApplyResources(this.tsbtnBrandschauDefinieren, "tsbtnBrandschauDefinieren");
            this.tsbtnBrandschauDefinieren.Name = "tsbtnBrandschauDefinieren";
            this.tsbtnBrandschauDefinieren.Click += new System.EventHandler(this.tsbtnBrandschauDefinieren_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbtnNeueBrandschau
            // 
            this.tsbtnNeueBrandschau.Image = global::ZenraVo.Properties.Resources.add;
            resources.ApplyResources(this.tsbtnNeueBrandschau, "tsbtnNeueBrandschau");
            this.tsbtnNeueBrandschau.Name = "tsbtnNeueBrandschau";
            this.tsbtnNeueBrandschau.Click += new System.EventHandler(this.tsbtnNeueBrandschau_Click);
            // 
            // cmStripTermin
            // 
            this.cmStripTermin.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiTerminAendern});
            this.cmStripTermin.Name = "cmStripTermin";
            resources.ApplyResources(this.cmStripTermin, "cmStripTermin");
            // 
            // tsmiTerminAendern
            // 
            this.tsmiTerminAendern.Name = "tsmiTerminAendern";
            resources.ApplyResources(this.tsmiTerminAendern, "tsmiTerminAendern");
            // 
            // cmStripBrandschau
            // 
            this.cmStripBrandschau.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiBrandschauterminAendern,
            this.tsmiBrandschauAnlassAendern,
            this.tsmiBrandschauLoeschen,
            this.menuItem6,
            this.tsmiBrandschauDurchfuehren,
            this.menuItem2,
            this.tsmiNeueNotiz,
            this.menuItem4,
            this.menuItem1});
            this.cmStripBrandschau.Name = "cmStripBrandschau";
            resources.ApplyResources(this.cmStripBrandschau, "cmStripBrandschau");
            // 
            // tsmiBrandschauterminAendern
            // 
            this.tsmiBrandschauterminAendern.Name = "tsmiBrandschauterminAendern";
            resources.ApplyResources(this.tsmiBrandschauterminAendern, "tsmiBrandschauterminAendern");
            this.tsmiBrandschauterminAendern.Click += new System.EventHandler(this.tsmiBrandschauterminAendern_Click);
            // 
            // tsmiBrandschauAnlassAendern
            // 
            this.tsmiBrandschauAnlassAendern.Name = "tsmiBrandschauAnlassAendern";
            resources.ApplyResources(this.tsmiBrandschauAnlassAendern, "tsmiBrandschauAnlassAendern");
            this.tsmiBrandschauAnlassAendern.Click += new System.EventHandler(this.tsmiBrandschauAnlassAendern_Click);
            // 
            // tsmiBrandschauLoeschen
            // 
            this.tsmiBrandschauLoeschen.Name = "tsmiBrandschauLoeschen";
            resources.ApplyResources(this.tsmiBrandschauLoeschen, "tsmiBrandschauLoeschen");
            this.tsmiBrandschauLoeschen.Click += new System.EventHandler(this.tsmiBrandschauLoeschen_Click);
            // 
            // menuItem6
            // 
            this.menuItem6.Name = "menuItem6";
            resources.ApplyResources(this.menuItem6, "menuItem6");
            // 
            // tsmiBrandschauDurchfuehren
            // 
            this.tsmiBrandschauDurchfuehren.Name = "tsmiBrandschauDurchfuehren";
            resources.ApplyResources(this.tsmiBrandschauDurchfuehren, "tsmiBrandschauDurchfuehren");
            this.tsmiBrandschauDurchfuehren.Click += new System.EventHandler(this.tsmiBrandschauDurchfuehren_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Name = "menuItem2";
            resources.ApplyResources(this.menuItem2, "menuItem2");
            // 
            // tsmiNeueNotiz
            // 
            this.tsmiNeueNotiz.Name = "tsmiNeueNotiz";
            resources.ApplyResources(this.tsmiNeueNotiz, "tsmiNeueNotiz");
            this.tsmiNeueNotiz.Click += new System.EventHandler(this.tsmiNeueNotiz_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Name = "menuItem4";
            resources.ApplyResources(this.menuItem4, "menuItem4");
            // 
            // menuItem1
            // 
            this.menuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem3,
            this.item_Ankuendigung_Brandschau});
            this.menuItem1.Name = "menuItem1";
            resources.ApplyResources(this.menuItem1, "menuItem1");
            // 
            // menuItem3
            // 
            this.menuItem3.Name = "menuItem3";
            resources.ApplyResources(this.menuItem3, "menuItem3");
            this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
            // 
            // item_Ankuendigung_Brandschau
            // 
            this.item_Ankuendigung_Brandschau.Name = "item_Ankuendigung_Brandschau";
            resources.ApplyResources(this.item_Ankuendigung_Brandschau, "item_Ankuendigung_Brandschau");
            this.item_Ankuendigung_Brandschau.Click += new System.EventHandler(this.item_Ankuendigung_Brandschau_Click);
            // 
            // cmStripNotiz
            // 
            this.cmStripNotiz.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiNotizBearbeiten,
            this.tsmiNotizLoeschen});
            this.cmStripNotiz.Name = "cmStripNotiz";
            resources.ApplyResources(this.cmStripNotiz, "cmStripNotiz");
            this.cmStripNotiz.Opening += new System.ComponentModel.CancelEventHandler(this.cmStripNotiz_Popup);
            // 
            // tsmiNotizBearbeiten
            // 
            this.tsmiNotizBearbeiten.Name = "tsmiNotizBearbeiten";
            resources.ApplyResources(this.tsmiNotizBearbeiten, "tsmiNotizBearbeiten");
            this.tsmiNotizBearbeiten.Click += new System.EventHandler(this.tsmiNotizBearbeiten_Click);
            // 
            // tsmiNotizLoeschen
            // 
            this.tsmiNotizLoeschen.Name = "tsmiNotizLoeschen";
            resources.ApplyResources(this.tsmiNotizLoeschen, "tsmiNotizLoeschen");
            this.tsmiNotizLoeschen.Click += new System.EventHandler(this.tsmiNotizLoeschen_Click);
            // 
            // cmStripBrandschauHistorie
            // 
            this.cmStripBrandschauHistorie.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiBrandschauAnsehen,
            this.menuItem13,
            this.menuItem12});
            this.cmStripBrandschauHistorie.Name = "cmStripBrandschauHistorie";
            resources.ApplyResources(this.cmStripBrandschauHistorie, "cmStripBrandschauHistorie");
            this.cmStripBrandschauHistorie.Opening += new System.ComponentModel.CancelEventHandler(this.cmStripBrandschauHistorie_Popup);
            // 
            // tsmiBrandschauAnsehen
            // 
            this.tsmiBrandschauAnsehen.Name = "tsmiBrandschauAnsehen";
            resources.ApplyResources(this.tsmiBrandschauAnsehen, "tsmiBrandschauAnsehen");
            this.tsmiBrandschauAnsehen.Click += new System.EventHandler(this.tsmiBrandschauAnsehen_Click);
            // 
            // menuItem13
            // 
            this.menuItem13.Name = "menuItem13";
            resources.ApplyResources(this.menuItem13, "menuItem13");
            // 
            // menuItem12
            // 
            this.menuItem12.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem8,
            this.menuItem7,
            this.mItem_AnordnungBVM,
            this.mItem_AnordnungBVM_Erinnerung});
            this.menuItem12.Name = "menuItem12";
            resources.ApplyResources(this.menuItem12, "menuItem12");
            // 
            // menuItem8
            // 
            this.menuItem8.Name = "menuItem8";
            resources.ApplyResources(this.menuItem8, "menuItem8");
            this.menuItem8.Click += new System.EventHandler(this.menuItem8_Click);
            // 
            // menuItem7
            // 
            this.menuItem7.Name = "menuItem7";
            resources.ApplyResources(this.menuItem7, "menuItem7");
            this.menuItem7.Click += new System.EventHandler(this.menuItem7_Click);
            // 
            // mItem_AnordnungBVM
            // 
            this.mItem_AnordnungBVM.Name = "mItem_AnordnungBVM";
            resources.ApplyResources(this.mItem_AnordnungBVM, "mItem_AnordnungBVM");
            this.mItem_AnordnungBVM.Click += new System.EventHandler(this.mItem_AnordnungBVM_Click);
            // 
            // mItem_AnordnungBVM_Erinnerung
            // 
            this.mItem_AnordnungBVM_Erinnerung.Name = "mItem_AnordnungBVM_Erinnerung";
            resources.ApplyResources(this.mItem_AnordnungBVM_Erinnerung, "mItem_AnordnungBVM_Erinnerung");
            this.mItem_AnordnungBVM_Erinnerung.Click += new System.EventHandler(this.mItem_AnordnungBVM_Erinnerung_Click);
            // 
            // cmStellungname
            // 
            this.cmStellungname.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem14,
            this.menuItem10,
            this.menuItem5,
            this.menuItem11});
            this.cmStellungname.Name = "cmStellungname";
            resources.ApplyResources(this.cmStellungname, "cmStellungname");
            // 
            // menuItem14
            // 
            this.menuItem14.Name = "menuItem14";
            resources.ApplyResources(this.menuItem14, "menuItem14");
            this.menuItem14.Click += new System.EventHandler(this.menuItem14_Click);
            // 
            // menuItem10
            // 
            this.menuItem10.Name = "menuItem10";
            resources.ApplyResources(this.menuItem10, "menuItem10");
            this.menuItem10.Click += new System.EventHandler(this.menuItem10_Click);
            // 
            // menuItem5
            // 
            this.menuItem5.Name = "menuItem5";
            resources.ApplyResources(this.menuItem5, "menuItem5");
            // 
            // menuItem11
            // 
            this.menuItem11.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem9});
            this.menuItem11.Name = "menuItem11";
            resources.ApplyResources(this.menuItem11, "menuItem11");
            // 
            // menuItem9
            // 
            this.menuItem9.Name = "menuItem9";
            resources.ApplyResources(this.menuItem9, "menuItem9");
            this.menuItem9.Click += new System.EventHandler(this.berichtBrandschutztechnischeStellungnameToolStripMenuItem_Click);
            // 
            // virtualTree1
            // 
            this.virtualTree1.AllowDrop = true;
            this.virtualTree1.AllowIndividualRowResize = false;
            this.virtualTree1.AllowUserPinnedColumns = false;
            this.virtualTree1.BackColor = System.Drawing.Color.White;
            this.virtualTree1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.virtualTree1, "virtualTree1");
            this.virtualTree1.LineColor = System.Drawing.Color.Gray;
            this.virtualTree1.Name = "virtualTree1";
            this.virtualTree1.RowOddStyle.BackColor = System.Drawing.Color.White;
            this.virtualTree1.RowOddStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.virtualTree1.RowSelectedStyle.AlphaBlend = ((byte)(200));
            this.virtualTree1.RowSelectedStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.virtualTree1.RowSelectedStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.virtualTree1.RowSelectedStyle.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.virtualTree1.RowSelectedStyle.BorderWidth = 1;
            this.virtualTree1.RowSelectedStyle.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font")));
            this.virtualTree1.RowSelectedStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.virtualTree1.RowSelectedUnfocusedStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.virtualTree1.RowSelectedUnfocusedStyle.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font1")));
            this.virtualTree1.RowSelectedUnfocusedStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.virtualTree1.RowStyle.AlphaBlend = ((byte)(255));
            this.virtualTree1.RowStyle.BackColor = System.Drawing.Color.White;
            this.virtualTree1.RowStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.virtualTree1.RowStyle.BorderWidth = 1;
            this.virtualTree1.ShowRootRow = false;
            this.virtualTree1.GetContextMenuStrip += new Infralution.Controls.VirtualTree.GetContextMenuStripHandler(this.virtualTree1_GetContextMenuStrip);
            // 
            // ObjektBrandschau
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.virtualTree1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "ObjektBrandschau";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.cmStripTermin.ResumeLayout(false);
            this.cmStripBrandschau.ResumeLayout(false);
            this.cmStripNotiz.ResumeLayout(false);
            this.cmStripBrandschauHistorie.ResumeLayout(false);
            this.cmStellungname.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.virtualTree1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnBrandschauDefinieren;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private ZenraVo.CTR.ElnoNoBrandschauTree virtualTree1;
        private System.Windows.Forms.ContextMenuStrip cmStripTermin;
        private System.Windows.Forms.ToolStripMenuItem tsmiTerminAendern;
        private System.Windows.Forms.ContextMenuStrip cmStripBrandschau;
        private System.Windows.Forms.ToolStripMenuItem tsmiBrandschauterminAendern;
        private System.Windows.Forms.ToolStripMenuItem tsmiBrandschauDurchfuehren;
        private System.Windows.Forms.ToolStripMenuItem tsmiNeueNotiz;
        private System.Windows.Forms.ContextMenuStrip cmStripNotiz;
        private System.Windows.Forms.ToolStripMenuItem tsmiNotizBearbeiten;
        private System.Windows.Forms.ContextMenuStrip cmStripBrandschauHistorie;
        private System.Windows.Forms.ToolStripMenuItem tsmiBrandschauAnsehen;
        private System.Windows.Forms.ToolStripMenuItem menuItem1;
        private System.Windows.Forms.ToolStripMenuItem menuItem3;
        private System.Windows.Forms.ToolStripMenuItem tsmiBrandschauAnlassAendern;
        private System.Windows.Forms.ToolStripMenuItem tsmiNotizLoeschen;
        private System.Windows.Forms.ToolStripButton tsbtnNeueBrandschau;
        private System.Windows.Forms.ToolStripMenuItem tsmiBrandschauLoeschen;
        private System.Windows.Forms.ToolStripMenuItem menuItem8;
        private System.Windows.Forms.ContextMenuStrip cmStellungname;
        private System.Windows.Forms.ToolStripMenuItem menuItem9;
        private System.Windows.Forms.ToolStripMenuItem item_Ankuendigung_Brandschau;
        private System.Windows.Forms.ToolStripMenuItem mItem_AnordnungBVM;
        private System.Windows.Forms.ToolStripMenuItem menuItem7;
        private System.Windows.Forms.ToolStripMenuItem menuItem10;
        private System.Windows.Forms.ToolStripMenuItem menuItem12;
        private System.Windows.Forms.ToolStripMenuItem menuItem11;
        private System.Windows.Forms.ToolStripMenuItem menuItem14;
        private System.Windows.Forms.ToolStripSeparator menuItem6;
        private System.Windows.Forms.ToolStripSeparator menuItem2;
        private System.Windows.Forms.ToolStripSeparator menuItem4;
        private System.Windows.Forms.ToolStripSeparator menuItem13;
        private System.Windows.Forms.ToolStripSeparator menuItem5;
        private System.Windows.Forms.ToolStripMenuItem mItem_AnordnungBVM_Erinnerung;
    }
}
