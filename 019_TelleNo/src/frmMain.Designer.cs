namespace TelleNo
{
    partial class frmMain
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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ARMSoft.FlexibleTreeView.Column.TreeColumn treeColumn1 = new ARMSoft.FlexibleTreeView.Column.TreeColumn();
            ARMSoft.FlexibleTreeView.Column.TreeColumn treeColumn2 = new ARMSoft.FlexibleTreeView.Column.TreeColumn();
            ARMSoft.FlexibleTreeView.Column.TreeColumn treeColumn3 = new ARMSoft.FlexibleTreeView.Column.TreeColumn();
            ARMSoft.FlexibleTreeView.Column.TreeColumn treeColumn4 = new ARMSoft.FlexibleTreeView.Column.TreeColumn();
            ARMSoft.FlexibleTreeView.Column.TreeColumn treeColumn5 = new ARMSoft.FlexibleTreeView.Column.TreeColumn();
            this.toolBarFunktionen = new System.Windows.Forms.ToolStrip();
            this.tsbtnSchliessen = new System.Windows.Forms.ToolStripButton();
            this.tsbtnSuchen = new System.Windows.Forms.ToolStripButton();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblSuchenNach = new System.Windows.Forms.Label();
            this.btnClearTextfilter = new System.Windows.Forms.Button();
            this.txtSuche = new System.Windows.Forms.TextBox();
            this.lblAnzahlTreffer = new System.Windows.Forms.Label();
            this.ctxMnu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiSchliessen = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlListe = new System.Windows.Forms.Panel();
            this.flexTView = new ARMSoft.FlexibleTreeView.FlexibleTreeView();
            this.Image = new ARMSoft.FlexibleTreeView.NodeControls.NodeImage();
            this.Dateiname = new ARMSoft.FlexibleTreeView.NodeControls.NodeTextBox();
            this.AblageImage = new ARMSoft.FlexibleTreeView.NodeControls.NodeImage();
            this.Ablageort = new ARMSoft.FlexibleTreeView.NodeControls.NodeTextBox();
            this.Ablageobjekt = new ARMSoft.FlexibleTreeView.NodeControls.NodeTextBox();
            this.Beschreibung = new ARMSoft.FlexibleTreeView.NodeControls.NodeTextBox();
            this.Groesse = new ARMSoft.FlexibleTreeView.NodeControls.NodeTextBox();
            this.ctxFunktionen = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiDokumentOeffnen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZumAblageortWechseln = new System.Windows.Forms.ToolStripMenuItem();
            this.toolBarFunktionen.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.ctxMnu.SuspendLayout();
            this.pnlListe.SuspendLayout();
            this.ctxFunktionen.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolBarFunktionen
            // 
            this.toolBarFunktionen.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolBarFunktionen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSchliessen,
            this.tsbtnSuchen});
            this.toolBarFunktionen.Location = new System.Drawing.Point(0, 0);
            this.toolBarFunktionen.Name = "toolBarFunktionen";
            this.toolBarFunktionen.Padding = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.toolBarFunktionen.Size = new System.Drawing.Size(1068, 25);
            this.toolBarFunktionen.TabIndex = 23;
            // 
            // tsbtnSchliessen
            // 
            this.tsbtnSchliessen.Image = global::TelleNo.Properties.Resources.GlobalDelete;
            this.tsbtnSchliessen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSchliessen.Name = "tsbtnSchliessen";
            this.tsbtnSchliessen.Size = new System.Drawing.Size(78, 21);
            this.tsbtnSchliessen.Text = "Schließen";
            this.tsbtnSchliessen.Click += new System.EventHandler(this.tsbtnSchliessen_Click);
            // 
            // tsbtnSuchen
            // 
            this.tsbtnSuchen.Image = global::TelleNo.Properties.Resources.GlobalSearch;
            this.tsbtnSuchen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSuchen.Name = "tsbtnSuchen";
            this.tsbtnSuchen.Size = new System.Drawing.Size(66, 21);
            this.tsbtnSuchen.Tag = "Suchen";
            this.tsbtnSuchen.Text = "Suchen";
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.groupBox1);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 25);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(1068, 86);
            this.pnlHeader.TabIndex = 24;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.lblSuchenNach);
            this.groupBox1.Controls.Add(this.btnClearTextfilter);
            this.groupBox1.Controls.Add(this.txtSuche);
            this.groupBox1.Controls.Add(this.lblAnzahlTreffer);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1062, 77);
            this.groupBox1.TabIndex = 22;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dateisuche";
            // 
            // lblSuchenNach
            // 
            this.lblSuchenNach.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblSuchenNach.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSuchenNach.Location = new System.Drawing.Point(6, 22);
            this.lblSuchenNach.Name = "lblSuchenNach";
            this.lblSuchenNach.Size = new System.Drawing.Size(81, 23);
            this.lblSuchenNach.TabIndex = 23;
            this.lblSuchenNach.Text = "Suchen nach:";
            // 
            // btnClearTextfilter
            // 
            this.btnClearTextfilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearTextfilter.Image = global::TelleNo.Properties.Resources.Filter2HS;
            this.btnClearTextfilter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnClearTextfilter.Location = new System.Drawing.Point(1027, 17);
            this.btnClearTextfilter.Name = "btnClearTextfilter";
            this.btnClearTextfilter.Size = new System.Drawing.Size(23, 23);
            this.btnClearTextfilter.TabIndex = 22;
            this.btnClearTextfilter.UseVisualStyleBackColor = true;
            this.btnClearTextfilter.Click += new System.EventHandler(this.btnClearTextfilter_Click);
            // 
            // txtSuche
            // 
            this.txtSuche.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSuche.Location = new System.Drawing.Point(93, 19);
            this.txtSuche.Name = "txtSuche";
            this.txtSuche.Size = new System.Drawing.Size(928, 20);
            this.txtSuche.TabIndex = 20;
            this.txtSuche.TextChanged += new System.EventHandler(this.txtSuche_TextChanged);
            this.txtSuche.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSuche_KeyPress);
            // 
            // lblAnzahlTreffer
            // 
            this.lblAnzahlTreffer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAnzahlTreffer.BackColor = System.Drawing.Color.Transparent;
            this.lblAnzahlTreffer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAnzahlTreffer.Location = new System.Drawing.Point(6, 50);
            this.lblAnzahlTreffer.Name = "lblAnzahlTreffer";
            this.lblAnzahlTreffer.Size = new System.Drawing.Size(880, 24);
            this.lblAnzahlTreffer.TabIndex = 21;
            // 
            // ctxMnu
            // 
            this.ctxMnu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.ctxMnu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSchliessen});
            this.ctxMnu.Name = "ctxMnu";
            this.ctxMnu.Size = new System.Drawing.Size(126, 26);
            // 
            // tsmiSchliessen
            // 
            this.tsmiSchliessen.Name = "tsmiSchliessen";
            this.tsmiSchliessen.Size = new System.Drawing.Size(125, 22);
            this.tsmiSchliessen.Tag = "Schliessen";
            this.tsmiSchliessen.Text = "Schließen";
            this.tsmiSchliessen.Click += new System.EventHandler(this.tsmiSchliessen_Click);
            // 
            // pnlListe
            // 
            this.pnlListe.Controls.Add(this.flexTView);
            this.pnlListe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlListe.Location = new System.Drawing.Point(0, 111);
            this.pnlListe.Name = "pnlListe";
            this.pnlListe.Size = new System.Drawing.Size(1068, 362);
            this.pnlListe.TabIndex = 94;
            // 
            // flexTView
            // 
            treeColumn1.Id = 0;
            treeColumn1.Name = "Dateiname";
            treeColumn1.Text = "Dateiname";
            treeColumn1.Width = 192;
            treeColumn2.Id = 1;
            treeColumn2.Name = "Ablageort";
            treeColumn2.Text = "Ablageort";
            treeColumn2.Width = 150;
            treeColumn3.Id = 2;
            treeColumn3.Name = "Ablageobjekt";
            treeColumn3.Text = "Referenz";
            treeColumn3.Width = 150;
            treeColumn4.Id = 3;
            treeColumn4.MaxWidth = 300;
            treeColumn4.MinWidth = 80;
            treeColumn4.Name = "Beschreibung";
            treeColumn4.ShowInContextMenu = false;
            treeColumn4.Text = "Beschreibung";
            treeColumn4.Width = 100;
            treeColumn5.Id = 4;
            treeColumn5.MaxWidth = 100;
            treeColumn5.MinWidth = 100;
            treeColumn5.Name = "Groesse";
            treeColumn5.Text = "Größe ";
            treeColumn5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            treeColumn5.Width = 100;
            this.flexTView.Columns.Add(treeColumn1);
            this.flexTView.Columns.Add(treeColumn2);
            this.flexTView.Columns.Add(treeColumn3);
            this.flexTView.Columns.Add(treeColumn4);
            this.flexTView.Columns.Add(treeColumn5);
            this.flexTView.ContextMenuStrip = this.ctxFunktionen;
            this.flexTView.Cursor = System.Windows.Forms.Cursors.Default;
            this.flexTView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flexTView.Location = new System.Drawing.Point(0, 0);
            this.flexTView.Name = "flexTView";
            this.flexTView.NodeControls.Add(this.Image);
            this.flexTView.NodeControls.Add(this.Dateiname);
            this.flexTView.NodeControls.Add(this.AblageImage);
            this.flexTView.NodeControls.Add(this.Ablageort);
            this.flexTView.NodeControls.Add(this.Ablageobjekt);
            this.flexTView.NodeControls.Add(this.Beschreibung);
            this.flexTView.NodeControls.Add(this.Groesse);
            this.flexTView.Options.Appearance.HighlightOddEvenRows = true;
            this.flexTView.Options.Appearance.ShowHorzLines = true;
            this.flexTView.Options.Appearance.ShowHorzScroll = false;
            this.flexTView.Options.Appearance.ShowPlusMinus = false;
            this.flexTView.Options.Appearance.ShowRootPlusMinus = false;
            this.flexTView.Options.Column.ShowContextMenu = false;
            this.flexTView.Options.Selection.AllowEmptySelection = false;
            this.flexTView.Options.Selection.AllowMultiSelectByMouse = false;
            this.flexTView.Options.Selection.HideSelection = false;
            this.flexTView.PreferredNodeHeight = 30;
            this.flexTView.Size = new System.Drawing.Size(1068, 362);
            this.flexTView.TabIndex = 92;
            this.flexTView.Text = "flexTView";
            this.flexTView.Theme = ARMSoft.FlexibleTreeView.Themes.eVisualTheme.Blue;
            this.flexTView.SelectionChanged += new ARMSoft.FlexibleTreeView.TreeEventHandler<ARMSoft.FlexibleTreeView.SelectionChangedEventArgs>(this.flexTView_SelectionChanged);
            this.flexTView.DoubleClick += new System.EventHandler(this.flexTView_DoubleClick);
            // 
            // Image
            // 
            this.Image.ColumnId = 0;
            this.Image.ExcludeFromSelection = true;
            // 
            // Dateiname
            // 
            this.Dateiname.ColumnId = 0;
            this.Dateiname.DataFieldName = "Dateiname";
            // 
            // AblageImage
            // 
            this.AblageImage.ColumnId = 1;
            this.AblageImage.DataFieldName = "AblageImage";
            this.AblageImage.ExcludeFromSelection = true;
            // 
            // Ablageort
            // 
            this.Ablageort.ColumnId = 1;
            this.Ablageort.DataFieldName = "Ablageort";
            // 
            // Ablageobjekt
            // 
            this.Ablageobjekt.ColumnId = 2;
            this.Ablageobjekt.DataFieldName = "Ablageobjekt";
            // 
            // Beschreibung
            // 
            this.Beschreibung.ColumnId = 3;
            this.Beschreibung.DataFieldName = "Beschreibung";
            // 
            // Groesse
            // 
            this.Groesse.ColumnId = 4;
            this.Groesse.ContentAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Groesse.DataFieldName = "Groesse";
            this.Groesse.FillFreeSpace = true;
            // 
            // ctxFunktionen
            // 
            this.ctxFunktionen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDokumentOeffnen,
            this.tsmiZumAblageortWechseln});
            this.ctxFunktionen.Name = "ctxFunktionen";
            this.ctxFunktionen.Size = new System.Drawing.Size(207, 48);
            // 
            // tsmiDokumentOeffnen
            // 
            this.tsmiDokumentOeffnen.Name = "tsmiDokumentOeffnen";
            this.tsmiDokumentOeffnen.Size = new System.Drawing.Size(206, 22);
            this.tsmiDokumentOeffnen.Text = "Dokument öffnen";
            this.tsmiDokumentOeffnen.Click += new System.EventHandler(this.tsmiDokumentOeffnen_Click);
            // 
            // tsmiZumAblageortWechseln
            // 
            this.tsmiZumAblageortWechseln.Name = "tsmiZumAblageortWechseln";
            this.tsmiZumAblageortWechseln.Size = new System.Drawing.Size(206, 22);
            this.tsmiZumAblageortWechseln.Text = "Zum Ablageort wechseln";
            this.tsmiZumAblageortWechseln.Click += new System.EventHandler(this.tsmiZumAblageortWechseln_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1068, 473);
            this.Controls.Add(this.pnlListe);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.toolBarFunktionen);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "frmMain";
            this.TabPageContextMenuStrip = this.ctxMnu;
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.toolBarFunktionen.ResumeLayout(false);
            this.toolBarFunktionen.PerformLayout();
            this.pnlHeader.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ctxMnu.ResumeLayout(false);
            this.pnlListe.ResumeLayout(false);
            this.ctxFunktionen.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolBarFunktionen;
        private System.Windows.Forms.ToolStripButton tsbtnSchliessen;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.TextBox txtSuche;
        private System.Windows.Forms.ToolStripButton tsbtnSuchen;
        private System.Windows.Forms.Label lblAnzahlTreffer;
        private System.Windows.Forms.ContextMenuStrip ctxMnu;
        private System.Windows.Forms.ToolStripMenuItem tsmiSchliessen;
        private System.Windows.Forms.Panel pnlListe;
        private ARMSoft.FlexibleTreeView.FlexibleTreeView flexTView;
        private ARMSoft.FlexibleTreeView.NodeControls.NodeTextBox Dateiname;
        private ARMSoft.FlexibleTreeView.NodeControls.NodeImage Image;
        private ARMSoft.FlexibleTreeView.NodeControls.NodeTextBox Groesse;
        private ARMSoft.FlexibleTreeView.NodeControls.NodeTextBox Beschreibung;
        private ARMSoft.FlexibleTreeView.NodeControls.NodeImage AblageImage;
        private ARMSoft.FlexibleTreeView.NodeControls.NodeTextBox Ablageort;
        private ARMSoft.FlexibleTreeView.NodeControls.NodeTextBox Ablageobjekt;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnClearTextfilter;
        private System.Windows.Forms.Label lblSuchenNach;
        private System.Windows.Forms.ContextMenuStrip ctxFunktionen;
        private System.Windows.Forms.ToolStripMenuItem tsmiDokumentOeffnen;
        private System.Windows.Forms.ToolStripMenuItem tsmiZumAblageortWechseln;

    }
}
