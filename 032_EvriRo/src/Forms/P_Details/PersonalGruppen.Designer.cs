namespace EvriRo.Forms.P_Details
{
    partial class PersonalGruppen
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PersonalGruppen));
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsbtn_Eintreten = new System.Windows.Forms.ToolStripButton();
            this.tsbtn_GruppeVerlassen = new System.Windows.Forms.ToolStripButton();
            this.tsbtn_Ansicht = new System.Windows.Forms.ToolStripDropDownButton();
            this.strukturansichtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listenansichtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.lv_Zugewiesen = new System.Windows.Forms.ListView();
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.cm_Mitglied_in_Gruppen = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.beitreten_Item = new System.Windows.Forms.ToolStripMenuItem();
            this.austreten_Item = new System.Windows.Forms.ToolStripMenuItem();
            this.pgTree_Mitglied_InGruppen = new ZenraVo.CTR.PGTree();
            this.lv_NichtZugewiesen = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.cm_NichtMitglied_in_Gruppen = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.gruppeBeitretenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pgTree_Nicht_Mitglied_InGruppen = new ZenraVo.CTR.PGTree();
            this.pnl_Header = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tsMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.cm_Mitglied_in_Gruppen.SuspendLayout();
            this.cm_NichtMitglied_in_Gruppen.SuspendLayout();
            this.pnl_Header.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsMain
            // 
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtn_Eintreten,
            this.tsbtn_GruppeVerlassen,
            this.tsbtn_Ansicht});
            this.tsMain.Location = new System.Drawing.Point(0, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(835, 25);
            this.tsMain.TabIndex = 15;
            this.tsMain.Text = "toolStrip1";
            // 
            // tsbtn_Eintreten
            // 
            this.tsbtn_Eintreten.Enabled = false;
            this.tsbtn_Eintreten.Image = global::EvriRo.Properties.Resources.add;
            this.tsbtn_Eintreten.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.tsbtn_Eintreten.Name = "tsbtn_Eintreten";
            this.tsbtn_Eintreten.Size = new global::System.Drawing.Size(116, 0x16);
            this.tsbtn_Eintreten.Text = "Gruppe beitreten";
            this.tsbtn_Eintreten.Click += new global::System.EventHandler(this.tsbtn_Eintreten_Click);
            // 
            // tsbtn_GruppeVerlassen
            // 
            this.tsbtn_GruppeVerlassen.Enabled = false;
            this.tsbtn_GruppeVerlassen.Image = global::EvriRo.Properties.Resources.delete;
            this.tsbtn_GruppeVerlassen.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.tsbtn_GruppeVerlassen.Name = "tsbtn_GruppeVerlassen";
            this.tsbtn_GruppeVerlassen.Size = new global::System.Drawing.Size(0x75, 0x16);
            this.tsbtn_GruppeVerlassen.Text = "Gruppe verlassen";
            this.tsbtn_GruppeVerlassen.Click += new global::System.EventHandler(this.austreten_Item_Click);
            // 
            // tsbtn_Ansicht
            // 
            this.tsbtn_Ansicht.Alignment = global::System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtn_Ansicht.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.strukturansichtToolStripMenuItem,
            this.listenansichtToolStripMenuItem});
            this.tsbtn_Ansicht.Image = global::EvriRo.Properties.Resources.ansicht;
            this.tsbtn_Ansicht.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.tsbtn_Ansicht.Name = "tsbtn_Ansicht";
            this.tsbtn_Ansicht.Size = new global::System.Drawing.Size(0x4c, 0x16);
            this.tsbtn_Ansicht.Text = "Ansicht";
            // 
            // strukturansichtToolStripMenuItem
            // 
            this.strukturansichtToolStripMenuItem.Name = "strukturansichtToolStripMenuItem";
            this.strukturansichtToolStripMenuItem.Size = new global::System.Drawing.Size(0x9a, 0x16);
            this.strukturansichtToolStripMenuItem.Text = "Strukturansicht";
            this.strukturansichtToolStripMenuItem.Click += new global::System.EventHandler(this.strukturansichtToolStripMenuItem_Click);
            // 
            // listenansichtToolStripMenuItem
            // 
            this.listenansichtToolStripMenuItem.Checked = true;
            this.listenansichtToolStripMenuItem.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.listenansichtToolStripMenuItem.Name = "listenansichtToolStripMenuItem";
            this.listenansichtToolStripMenuItem.Size = new global::System.Drawing.Size(0x9a, 0x16);
            this.listenansichtToolStripMenuItem.Text = "Listenansicht";
            this.listenansichtToolStripMenuItem.Click += new global::System.EventHandler(this.listenansichtToolStripMenuItem_Click);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new global::System.Drawing.Point(0, 0x2e);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.lv_Zugewiesen);
            this.splitContainer2.Panel1.Controls.Add(this.pgTree_Mitglied_InGruppen);
            this.splitContainer2.Panel1MinSize = 0xab;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.lv_NichtZugewiesen);
            this.splitContainer2.Panel2.Controls.Add(this.pgTree_Nicht_Mitglied_InGruppen);
            this.splitContainer2.Panel2MinSize = 0x8d;
            this.splitContainer2.Size = new global::System.Drawing.Size(0x343, 0x212);
            this.splitContainer2.SplitterDistance = 0x177;
            this.splitContainer2.TabIndex = 17;
            this.splitContainer2.SplitterMoved += new global::System.Windows.Forms.SplitterEventHandler(this.splitContainer2_SplitterMoved);
            // 
            // lv_Zugewiesen
            // 
            this.lv_Zugewiesen.Columns.AddRange(new global::System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.lv_Zugewiesen.ContextMenuStrip = this.cm_Mitglied_in_Gruppen;
            this.lv_Zugewiesen.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.lv_Zugewiesen.HideSelection = false;
            this.lv_Zugewiesen.Location = new global::System.Drawing.Point(0, 0);
            this.lv_Zugewiesen.Name = "lv_Zugewiesen";
            this.lv_Zugewiesen.Size = new global::System.Drawing.Size(0x177, 530);
            this.lv_Zugewiesen.TabIndex = 2;
            this.lv_Zugewiesen.UseCompatibleStateImageBehavior = false;
            this.lv_Zugewiesen.View = global::System.Windows.Forms.View.Details;
            this.lv_Zugewiesen.Visible = false;
            this.lv_Zugewiesen.SelectedIndexChanged += new global::System.EventHandler(this.lv_Zugewiesen_SelectedIndexChanged);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Gruppenname";
            this.columnHeader2.Width = 0x1c3;
            // 
            // cm_Mitglied_in_Gruppen
            // 
            this.cm_Mitglied_in_Gruppen.ImageScalingSize = new global::System.Drawing.Size(20, 20);
            this.cm_Mitglied_in_Gruppen.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.beitreten_Item,
            this.austreten_Item});
            this.cm_Mitglied_in_Gruppen.Name = "cm_Gruppen";
            this.cm_Mitglied_in_Gruppen.Size = new global::System.Drawing.Size(189, 0x30);
            this.cm_Mitglied_in_Gruppen.Opening += new global::System.ComponentModel.CancelEventHandler(this.cm_Mitglied_in_Gruppen_Opening);
            // 
            // beitreten_Item
            // 
            this.beitreten_Item.Name = "beitreten_Item";
            this.beitreten_Item.Size = new global::System.Drawing.Size(188, 0x16);
            this.beitreten_Item.Text = "Gruppe beitreten";
            this.beitreten_Item.Click += new global::System.EventHandler(this.beitreten_Item_Click);
            // 
            // austreten_Item
            // 
            this.austreten_Item.Name = "austreten_Item";
            this.austreten_Item.Size = new global::System.Drawing.Size(188, 0x16);
            this.austreten_Item.Text = "Aus Gruppe austreten";
            this.austreten_Item.Click += new global::System.EventHandler(this.austreten_Item_Click);
            // 
            // pgTree_Mitglied_InGruppen
            // 
            this.pgTree_Mitglied_InGruppen.ColorSelection = global::System.Drawing.Color.FromArgb(0xff, 0xff, 0x80);
            this.pgTree_Mitglied_InGruppen.ContextMenuStrip = this.cm_Mitglied_in_Gruppen;
            this.pgTree_Mitglied_InGruppen.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.pgTree_Mitglied_InGruppen.IgnoreRights = false;
            this.pgTree_Mitglied_InGruppen.ImageIndex = 0;
            this.pgTree_Mitglied_InGruppen.Location = new global::System.Drawing.Point(0, 0);
            this.pgTree_Mitglied_InGruppen.MultiSelect = false;
            this.pgTree_Mitglied_InGruppen.Name = "pgTree_Mitglied_InGruppen";
            this.pgTree_Mitglied_InGruppen.Personalgruppen = null;
            this.pgTree_Mitglied_InGruppen.SelectedImageIndex = 0;
            this.pgTree_Mitglied_InGruppen.SelectedNodes = (System.Collections.Generic.List<System.Windows.Forms.TreeNode>)resources.GetObject("pgTree_Mitglied_InGruppen.SelectedNodes");
            this.pgTree_Mitglied_InGruppen.ShowNodeToolTips = true;
            this.pgTree_Mitglied_InGruppen.Size = new global::System.Drawing.Size(0x177, 530);
            this.pgTree_Mitglied_InGruppen.Sorted = true;
            this.pgTree_Mitglied_InGruppen.TabIndex = 0;
            this.pgTree_Mitglied_InGruppen.UserRights = null;
            this.pgTree_Mitglied_InGruppen.AfterSelect += new global::System.Windows.Forms.TreeViewEventHandler(this.pgTree_Mitglied_InGruppen_AfterSelect);
            // 
            // lv_NichtZugewiesen
            // 
            this.lv_NichtZugewiesen.Columns.AddRange(new global::System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lv_NichtZugewiesen.ContextMenuStrip = this.cm_NichtMitglied_in_Gruppen;
            this.lv_NichtZugewiesen.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.lv_NichtZugewiesen.HideSelection = false;
            this.lv_NichtZugewiesen.Location = new global::System.Drawing.Point(0, 0);
            this.lv_NichtZugewiesen.Name = "lv_NichtZugewiesen";
            this.lv_NichtZugewiesen.Size = new global::System.Drawing.Size(0x1c8, 530);
            this.lv_NichtZugewiesen.TabIndex = 1;
            this.lv_NichtZugewiesen.UseCompatibleStateImageBehavior = false;
            this.lv_NichtZugewiesen.View = global::System.Windows.Forms.View.Details;
            this.lv_NichtZugewiesen.Visible = false;
            this.lv_NichtZugewiesen.SelectedIndexChanged += new global::System.EventHandler(this.lv_NichtZugewiesen_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Gruppenname";
            this.columnHeader1.Width = 0x1c3;
            // 
            // cm_NichtMitglied_in_Gruppen
            // 
            this.cm_NichtMitglied_in_Gruppen.ImageScalingSize = new global::System.Drawing.Size(20, 20);
            this.cm_NichtMitglied_in_Gruppen.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.gruppeBeitretenToolStripMenuItem});
            this.cm_NichtMitglied_in_Gruppen.Name = "cm_NichtMitglied_in_Gruppen";
            this.cm_NichtMitglied_in_Gruppen.Size = new global::System.Drawing.Size(0xa4, 0x1a);
            this.cm_NichtMitglied_in_Gruppen.Opening += new global::System.ComponentModel.CancelEventHandler(this.cm_NichtMitglied_in_Gruppen_Opening);
            // 
            // gruppeBeitretenToolStripMenuItem
            // 
            this.gruppeBeitretenToolStripMenuItem.Name = "gruppeBeitretenToolStripMenuItem";
            this.gruppeBeitretenToolStripMenuItem.Size = new global::System.Drawing.Size(0xa3, 0x16);
            this.gruppeBeitretenToolStripMenuItem.Text = "Gruppe beitreten";
            this.gruppeBeitretenToolStripMenuItem.Click += new global::System.EventHandler(this.gruppeBeitretenToolStripMenuItem_Click);
            // 
            // pgTree_Nicht_Mitglied_InGruppen
            // 
            this.pgTree_Nicht_Mitglied_InGruppen.ColorSelection = global::System.Drawing.Color.FromArgb(0xff, 0xff, 0x80);
            this.pgTree_Nicht_Mitglied_InGruppen.ContextMenuStrip = this.cm_NichtMitglied_in_Gruppen;
            this.pgTree_Nicht_Mitglied_InGruppen.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.pgTree_Nicht_Mitglied_InGruppen.IgnoreRights = false;
            this.pgTree_Nicht_Mitglied_InGruppen.ImageIndex = 0;
            this.pgTree_Nicht_Mitglied_InGruppen.Location = new global::System.Drawing.Point(0, 0);
            this.pgTree_Nicht_Mitglied_InGruppen.MultiSelect = false;
            this.pgTree_Nicht_Mitglied_InGruppen.Name = "pgTree_Nicht_Mitglied_InGruppen";
            this.pgTree_Nicht_Mitglied_InGruppen.Personalgruppen = null;
            this.pgTree_Nicht_Mitglied_InGruppen.SelectedImageIndex = 0;
            this.pgTree_Nicht_Mitglied_InGruppen.SelectedNodes = (System.Collections.Generic.List<System.Windows.Forms.TreeNode>)resources.GetObject("pgTree_Nicht_Mitglied_InGruppen.SelectedNodes");
            this.pgTree_Nicht_Mitglied_InGruppen.ShowNodeToolTips = true;
            this.pgTree_Nicht_Mitglied_InGruppen.Size = new global::System.Drawing.Size(0x1c8, 530);
            this.pgTree_Nicht_Mitglied_InGruppen.Sorted = true;
            this.pgTree_Nicht_Mitglied_InGruppen.TabIndex = 0;
            this.pgTree_Nicht_Mitglied_InGruppen.UserRights = null;
            this.pgTree_Nicht_Mitglied_InGruppen.AfterSelect += new global::System.Windows.Forms.TreeViewEventHandler(this.pgTree_Nicht_Mitglied_InGruppen_AfterSelect);
            // 
            // pnl_Header
            // 
            this.pnl_Header.Controls.Add(this.label2);
            this.pnl_Header.Controls.Add(this.label1);
            this.pnl_Header.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.pnl_Header.Location = new global::System.Drawing.Point(0, 0x19);
            this.pnl_Header.Name = "pnl_Header";
            this.pnl_Header.Size = new global::System.Drawing.Size(0x343, 0x15);
            this.pnl_Header.TabIndex = 0x10;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new global::System.Drawing.Point(0x177, 5);
            this.label2.Name = "label2";
            this.label2.Size = new global::System.Drawing.Size(0xb0, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Nicht Mitglied in folgenen Gruppen :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new global::System.Drawing.Point(4, 4);
            this.label1.Name = "label1";
            this.label1.Size = new global::System.Drawing.Size(0x94, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Mitglied in folgenen Gruppen :";
            // 
            // PersonalGruppen
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer2);
            this.Controls.Add(this.pnl_Header);
            this.Controls.Add(this.tsMain);
            this.Name = "PersonalGruppen";
            this.Size = new global::System.Drawing.Size(0x343, 0x240);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.cm_Mitglied_in_Gruppen.ResumeLayout(false);
            this.cm_NichtMitglied_in_Gruppen.ResumeLayout(false);
            this.pnl_Header.ResumeLayout(false);
            this.pnl_Header.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ImageList imgList = new System.Windows.Forms.ImageList();
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Panel pnl_Header;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private ZenraVo.CTR.PGTree pgTree_Mitglied_InGruppen;
        private ZenraVo.CTR.PGTree pgTree_Nicht_Mitglied_InGruppen;
        private System.Windows.Forms.ContextMenuStrip cm_Mitglied_in_Gruppen;
        private System.Windows.Forms.ToolStripMenuItem beitreten_Item;
        private System.Windows.Forms.ToolStripMenuItem austreten_Item;
        private System.Windows.Forms.ContextMenuStrip cm_NichtMitglied_in_Gruppen;
        private System.Windows.Forms.ToolStripMenuItem gruppeBeitretenToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton tsbtn_Eintreten;
        private System.Windows.Forms.ToolStripButton tsbtn_GruppeVerlassen;
        private System.Windows.Forms.ToolStripDropDownButton tsbtn_Ansicht;
        private System.Windows.Forms.ToolStripMenuItem strukturansichtToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem listenansichtToolStripMenuItem;
        private System.Windows.Forms.ListView lv_NichtZugewiesen;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ListView lv_Zugewiesen;
        private System.Windows.Forms.ColumnHeader columnHeader2;
    }
}
