namespace ElvaRia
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("Anwesend", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("Krank", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup3 = new System.Windows.Forms.ListViewGroup("Urlaub", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup4 = new System.Windows.Forms.ListViewGroup("Abwesend", System.Windows.Forms.HorizontalAlignment.Left);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.toolBarFunktionen = new System.Windows.Forms.ToolStrip();
            this.tsbtnSchliessen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnArchivieren = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnTagesbericht = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiDienstplan = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTagesbericht = new System.Windows.Forms.ToolStripMenuItem();
            this.tslDatum = new System.Windows.Forms.ToolStripLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.lblHeaderFeld6 = new System.Windows.Forms.Label();
            this.txtHeader6 = new System.Windows.Forms.TextBox();
            this.txtHeader5 = new System.Windows.Forms.TextBox();
            this.lblHeaderFeld5 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ddlWachabteilung = new System.Windows.Forms.ComboBox();
            this.lblWachabteilung = new System.Windows.Forms.Label();
            this.btnStaerkeSpeichern = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.txtStaerke4 = new System.Windows.Forms.TextBox();
            this.txtStaerke3 = new System.Windows.Forms.TextBox();
            this.txtStaerke2 = new System.Windows.Forms.TextBox();
            this.txtStaerke1 = new System.Windows.Forms.TextBox();
            this.txtHeader4 = new System.Windows.Forms.TextBox();
            this.txtHeader2 = new System.Windows.Forms.TextBox();
            this.txtHeader3 = new System.Windows.Forms.TextBox();
            this.txtHeader1 = new System.Windows.Forms.TextBox();
            this.lblHeaderFeld4 = new System.Windows.Forms.Label();
            this.lblHeaderFeld2 = new System.Windows.Forms.Label();
            this.lblHeaderFeld3 = new System.Windows.Forms.Label();
            this.lblHeaderFeld1 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lvPersonal = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.ddlTypen = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblInfo = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dtpWache = new System.Windows.Forms.DateTimePicker();
            this.btnDateVor = new System.Windows.Forms.Button();
            this.btnDateZurueck = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmStripCloseTab = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.schließenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.txtHeader7 = new System.Windows.Forms.TextBox();
            this.lblHeaderFeld7 = new System.Windows.Forms.Label();
            this.toolBarFunktionen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.cmStripCloseTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolBarFunktionen
            // 
            this.toolBarFunktionen.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolBarFunktionen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSchliessen,
            this.toolStripSeparator4,
            this.tsbtnRefresh,
            this.toolStripSeparator2,
            this.tsbtnArchivieren,
            this.toolStripSeparator3,
            this.tsbtnTagesbericht,
            this.toolStripSeparator1,
            this.tsmiDienstplan,
            this.tsmiTagesbericht,
            this.tslDatum});
            this.toolBarFunktionen.Location = new System.Drawing.Point(0, 0);
            this.toolBarFunktionen.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.toolBarFunktionen.Name = "toolBarFunktionen";
            this.toolBarFunktionen.Padding = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.toolBarFunktionen.Size = new System.Drawing.Size(1613, 25);
            this.toolBarFunktionen.TabIndex = 19;
            // 
            // tsbtnSchliessen
            // 
            this.tsbtnSchliessen.Image = global::ElvaRia.Properties.Resources.GlobalDelete;
            this.tsbtnSchliessen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSchliessen.Name = "tsbtnSchliessen";
            this.tsbtnSchliessen.Size = new System.Drawing.Size(78, 21);
            this.tsbtnSchliessen.Text = "Schließen";
            this.tsbtnSchliessen.Click += new System.EventHandler(this.tsbtnSchliessen_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 24);
            // 
            // tsbtnRefresh
            // 
            this.tsbtnRefresh.Image = global::ElvaRia.Properties.Resources.arrow_refresh;
            this.tsbtnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnRefresh.Name = "tsbtnRefresh";
            this.tsbtnRefresh.Size = new System.Drawing.Size(95, 21);
            this.tsbtnRefresh.Text = "Aktualisieren";
            this.tsbtnRefresh.Click += new System.EventHandler(this.tsbtnRefresh_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 24);
            // 
            // tsbtnArchivieren
            // 
            this.tsbtnArchivieren.Image = global::ElvaRia.Properties.Resources.lock_open;
            this.tsbtnArchivieren.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnArchivieren.Name = "tsbtnArchivieren";
            this.tsbtnArchivieren.Size = new System.Drawing.Size(87, 21);
            this.tsbtnArchivieren.Text = "Archivieren";
            this.tsbtnArchivieren.Click += new System.EventHandler(this.tsbtnArchivieren_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 24);
            // 
            // tsbtnTagesbericht
            // 
            this.tsbtnTagesbericht.Image = global::ElvaRia.Properties.Resources.GlobalEdit;
            this.tsbtnTagesbericht.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnTagesbericht.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
            this.tsbtnTagesbericht.Name = "tsbtnTagesbericht";
            this.tsbtnTagesbericht.Size = new System.Drawing.Size(94, 21);
            this.tsbtnTagesbericht.Text = "Tagesbericht";
            this.tsbtnTagesbericht.Click += new System.EventHandler(this.tsbtnTagesbericht_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 24);
            // 
            // tsmiDienstplan
            // 
            this.tsmiDienstplan.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsmiDienstplan.Image = global::ElvaRia.Properties.Resources.excel;
            this.tsmiDienstplan.Name = "tsmiDienstplan";
            this.tsmiDienstplan.Size = new System.Drawing.Size(91, 24);
            this.tsmiDienstplan.Text = "Dienstplan";
            this.tsmiDienstplan.Click += new System.EventHandler(this.tsmiDienstplan_Click);
            // 
            // tsmiTagesbericht
            // 
            this.tsmiTagesbericht.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsmiTagesbericht.Image = global::ElvaRia.Properties.Resources.excel;
            this.tsmiTagesbericht.Name = "tsmiTagesbericht";
            this.tsmiTagesbericht.Size = new System.Drawing.Size(102, 24);
            this.tsmiTagesbericht.Text = "Tagesbericht";
            this.tsmiTagesbericht.Click += new System.EventHandler(this.tsmiTagesbericht_Click);
            // 
            // tslDatum
            // 
            this.tslDatum.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
            this.tslDatum.Name = "tslDatum";
            this.tslDatum.Size = new System.Drawing.Size(46, 21);
            this.tslDatum.Text = "Datum:";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AutoScroll = true;
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.lvPersonal);
            this.splitContainer1.Panel2.Controls.Add(this.ddlTypen);
            this.splitContainer1.Size = new System.Drawing.Size(1613, 473);
            this.splitContainer1.SplitterDistance = 1411;
            this.splitContainer1.TabIndex = 20;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.MinimumSize = new System.Drawing.Size(700, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.lblHeaderFeld7);
            this.splitContainer2.Panel1.Controls.Add(this.txtHeader7);
            this.splitContainer2.Panel1.Controls.Add(this.lblHeaderFeld6);
            this.splitContainer2.Panel1.Controls.Add(this.txtHeader6);
            this.splitContainer2.Panel1.Controls.Add(this.txtHeader5);
            this.splitContainer2.Panel1.Controls.Add(this.lblHeaderFeld5);
            this.splitContainer2.Panel1.Controls.Add(this.panel4);
            this.splitContainer2.Panel1.Controls.Add(this.txtHeader4);
            this.splitContainer2.Panel1.Controls.Add(this.txtHeader2);
            this.splitContainer2.Panel1.Controls.Add(this.txtHeader3);
            this.splitContainer2.Panel1.Controls.Add(this.txtHeader1);
            this.splitContainer2.Panel1.Controls.Add(this.lblHeaderFeld4);
            this.splitContainer2.Panel1.Controls.Add(this.lblHeaderFeld2);
            this.splitContainer2.Panel1.Controls.Add(this.lblHeaderFeld3);
            this.splitContainer2.Panel1.Controls.Add(this.lblHeaderFeld1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.flowLayoutPanel1);
            this.splitContainer2.Size = new System.Drawing.Size(1411, 473);
            this.splitContainer2.SplitterDistance = 60;
            this.splitContainer2.TabIndex = 1;
            // 
            // lblHeaderFeld6
            // 
            this.lblHeaderFeld6.AutoSize = true;
            this.lblHeaderFeld6.Location = new System.Drawing.Point(514, 38);
            this.lblHeaderFeld6.Name = "lblHeaderFeld6";
            this.lblHeaderFeld6.Size = new System.Drawing.Size(57, 13);
            this.lblHeaderFeld6.TabIndex = 12;
            this.lblHeaderFeld6.Text = "HBM v. D.";
            // 
            // txtHeader6
            // 
            this.txtHeader6.Location = new System.Drawing.Point(608, 35);
            this.txtHeader6.Name = "txtHeader6";
            this.txtHeader6.ReadOnly = true;
            this.txtHeader6.Size = new System.Drawing.Size(162, 20);
            this.txtHeader6.TabIndex = 11;
            this.txtHeader6.DragDrop += new System.Windows.Forms.DragEventHandler(this.txtHeader6_DragDrop);
            this.txtHeader6.DragEnter += new System.Windows.Forms.DragEventHandler(this.txtHeader6_DragEnter);
            // 
            // txtHeader5
            // 
            this.txtHeader5.Location = new System.Drawing.Point(608, 7);
            this.txtHeader5.Name = "txtHeader5";
            this.txtHeader5.ReadOnly = true;
            this.txtHeader5.Size = new System.Drawing.Size(162, 20);
            this.txtHeader5.TabIndex = 10;
            this.txtHeader5.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtHeader5_MouseClick);
            this.txtHeader5.DragDrop += new System.Windows.Forms.DragEventHandler(this.txtHeader5_DragDrop);
            this.txtHeader5.DragEnter += new System.Windows.Forms.DragEventHandler(this.txtHeader5_DragEnter);
            // 
            // lblHeaderFeld5
            // 
            this.lblHeaderFeld5.AutoSize = true;
            this.lblHeaderFeld5.Location = new System.Drawing.Point(514, 10);
            this.lblHeaderFeld5.Name = "lblHeaderFeld5";
            this.lblHeaderFeld5.Size = new System.Drawing.Size(57, 13);
            this.lblHeaderFeld5.TabIndex = 9;
            this.lblHeaderFeld5.Text = "HBM v. D.";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.ddlWachabteilung);
            this.panel4.Controls.Add(this.lblWachabteilung);
            this.panel4.Controls.Add(this.btnStaerkeSpeichern);
            this.panel4.Controls.Add(this.label5);
            this.panel4.Controls.Add(this.txtStaerke4);
            this.panel4.Controls.Add(this.txtStaerke3);
            this.panel4.Controls.Add(this.txtStaerke2);
            this.panel4.Controls.Add(this.txtStaerke1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(1011, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(400, 60);
            this.panel4.TabIndex = 8;
            this.panel4.Paint += new System.Windows.Forms.PaintEventHandler(this.panel4_Paint);
            // 
            // ddlWachabteilung
            // 
            this.ddlWachabteilung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlWachabteilung.FormattingEnabled = true;
            this.ddlWachabteilung.Items.AddRange(new object[] {
            "",
            "A - Wachabteilung",
            "B - Wachabteilung",
            "C - Wachabteilung"});
            this.ddlWachabteilung.Location = new System.Drawing.Point(6, 32);
            this.ddlWachabteilung.Name = "ddlWachabteilung";
            this.ddlWachabteilung.Size = new System.Drawing.Size(150, 21);
            this.ddlWachabteilung.TabIndex = 23;
            this.ddlWachabteilung.SelectedIndexChanged += new System.EventHandler(this.ddlWachabteilung_SelectedIndexChanged);
            // 
            // lblWachabteilung
            // 
            this.lblWachabteilung.AutoSize = true;
            this.lblWachabteilung.Location = new System.Drawing.Point(3, 7);
            this.lblWachabteilung.Name = "lblWachabteilung";
            this.lblWachabteilung.Size = new System.Drawing.Size(82, 13);
            this.lblWachabteilung.TabIndex = 24;
            this.lblWachabteilung.Text = "Wachabteilung:";
            // 
            // btnStaerkeSpeichern
            // 
            this.btnStaerkeSpeichern.Location = new System.Drawing.Point(264, 30);
            this.btnStaerkeSpeichern.Name = "btnStaerkeSpeichern";
            this.btnStaerkeSpeichern.Size = new System.Drawing.Size(130, 23);
            this.btnStaerkeSpeichern.TabIndex = 5;
            this.btnStaerkeSpeichern.Text = "Speichern";
            this.btnStaerkeSpeichern.UseVisualStyleBackColor = true;
            this.btnStaerkeSpeichern.Click += new System.EventHandler(this.btnStaerkeSpeichern_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(217, 7);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Stärke:";
            // 
            // txtStaerke4
            // 
            this.txtStaerke4.Location = new System.Drawing.Point(366, 4);
            this.txtStaerke4.Name = "txtStaerke4";
            this.txtStaerke4.Size = new System.Drawing.Size(28, 20);
            this.txtStaerke4.TabIndex = 3;
            // 
            // txtStaerke3
            // 
            this.txtStaerke3.Location = new System.Drawing.Point(332, 4);
            this.txtStaerke3.Name = "txtStaerke3";
            this.txtStaerke3.Size = new System.Drawing.Size(28, 20);
            this.txtStaerke3.TabIndex = 2;
            // 
            // txtStaerke2
            // 
            this.txtStaerke2.Location = new System.Drawing.Point(298, 4);
            this.txtStaerke2.Name = "txtStaerke2";
            this.txtStaerke2.Size = new System.Drawing.Size(28, 20);
            this.txtStaerke2.TabIndex = 1;
            // 
            // txtStaerke1
            // 
            this.txtStaerke1.Location = new System.Drawing.Point(264, 4);
            this.txtStaerke1.Name = "txtStaerke1";
            this.txtStaerke1.Size = new System.Drawing.Size(28, 20);
            this.txtStaerke1.TabIndex = 0;
            // 
            // txtHeader4
            // 
            this.txtHeader4.Location = new System.Drawing.Point(319, 32);
            this.txtHeader4.Name = "txtHeader4";
            this.txtHeader4.ReadOnly = true;
            this.txtHeader4.Size = new System.Drawing.Size(162, 20);
            this.txtHeader4.TabIndex = 7;
            this.txtHeader4.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtHeader4_MouseClick);
            this.txtHeader4.DragDrop += new System.Windows.Forms.DragEventHandler(this.txtHeader4_DragDrop);
            this.txtHeader4.DragEnter += new System.Windows.Forms.DragEventHandler(this.txtHeader4_DragEnter);
            // 
            // txtHeader2
            // 
            this.txtHeader2.Location = new System.Drawing.Point(73, 32);
            this.txtHeader2.Name = "txtHeader2";
            this.txtHeader2.ReadOnly = true;
            this.txtHeader2.Size = new System.Drawing.Size(162, 20);
            this.txtHeader2.TabIndex = 6;
            this.txtHeader2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtHeader2_MouseClick);
            this.txtHeader2.DragDrop += new System.Windows.Forms.DragEventHandler(this.txtHeader2_DragDrop);
            this.txtHeader2.DragEnter += new System.Windows.Forms.DragEventHandler(this.txtHeader2_DragEnter);
            // 
            // txtHeader3
            // 
            this.txtHeader3.Location = new System.Drawing.Point(843, 7);
            this.txtHeader3.Name = "txtHeader3";
            this.txtHeader3.ReadOnly = true;
            this.txtHeader3.Size = new System.Drawing.Size(162, 20);
            this.txtHeader3.TabIndex = 5;
            this.txtHeader3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtHeader3_MouseClick);
            this.txtHeader3.DragDrop += new System.Windows.Forms.DragEventHandler(this.txtHeader3_DragDrop);
            this.txtHeader3.DragEnter += new System.Windows.Forms.DragEventHandler(this.txtHeader3_DragEnter);
            // 
            // txtHeader1
            // 
            this.txtHeader1.Location = new System.Drawing.Point(73, 3);
            this.txtHeader1.Name = "txtHeader1";
            this.txtHeader1.ReadOnly = true;
            this.txtHeader1.Size = new System.Drawing.Size(162, 20);
            this.txtHeader1.TabIndex = 4;
            this.txtHeader1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtHeader1_MouseClick);
            this.txtHeader1.DragDrop += new System.Windows.Forms.DragEventHandler(this.txtHeader1_DragDrop);
            this.txtHeader1.DragEnter += new System.Windows.Forms.DragEventHandler(this.txtHeader1_DragEnter);
            // 
            // lblHeaderFeld4
            // 
            this.lblHeaderFeld4.AutoSize = true;
            this.lblHeaderFeld4.Location = new System.Drawing.Point(257, 35);
            this.lblHeaderFeld4.Name = "lblHeaderFeld4";
            this.lblHeaderFeld4.Size = new System.Drawing.Size(29, 13);
            this.lblHeaderFeld4.TabIndex = 3;
            this.lblHeaderFeld4.Text = "ASD";
            // 
            // lblHeaderFeld2
            // 
            this.lblHeaderFeld2.AutoSize = true;
            this.lblHeaderFeld2.Location = new System.Drawing.Point(13, 35);
            this.lblHeaderFeld2.Name = "lblHeaderFeld2";
            this.lblHeaderFeld2.Size = new System.Drawing.Size(48, 13);
            this.lblHeaderFeld2.TabIndex = 2;
            this.lblHeaderFeld2.Text = "D-Dienst";
            // 
            // lblHeaderFeld3
            // 
            this.lblHeaderFeld3.AutoSize = true;
            this.lblHeaderFeld3.Location = new System.Drawing.Point(781, 11);
            this.lblHeaderFeld3.Name = "lblHeaderFeld3";
            this.lblHeaderFeld3.Size = new System.Drawing.Size(37, 13);
            this.lblHeaderFeld3.TabIndex = 1;
            this.lblHeaderFeld3.Text = "ELD-2";
            // 
            // lblHeaderFeld1
            // 
            this.lblHeaderFeld1.AutoSize = true;
            this.lblHeaderFeld1.Location = new System.Drawing.Point(13, 7);
            this.lblHeaderFeld1.Name = "lblHeaderFeld1";
            this.lblHeaderFeld1.Size = new System.Drawing.Size(37, 13);
            this.lblHeaderFeld1.TabIndex = 0;
            this.lblHeaderFeld1.Text = "ELD-1";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1411, 409);
            this.flowLayoutPanel1.TabIndex = 0;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // lvPersonal
            // 
            this.lvPersonal.AllowDrop = true;
            this.lvPersonal.AutoArrange = false;
            this.lvPersonal.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName});
            this.lvPersonal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvPersonal.GridLines = true;
            listViewGroup1.Header = "Anwesend";
            listViewGroup1.Name = "Anwesend";
            listViewGroup2.Header = "Krank";
            listViewGroup2.Name = "Krank";
            listViewGroup3.Header = "Urlaub";
            listViewGroup3.Name = "Urlaub";
            listViewGroup4.Header = "Abwesend";
            listViewGroup4.Name = "Abwesend";
            this.lvPersonal.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2,
            listViewGroup3,
            listViewGroup4});
            this.lvPersonal.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvPersonal.Location = new System.Drawing.Point(0, 21);
            this.lvPersonal.MultiSelect = false;
            this.lvPersonal.Name = "lvPersonal";
            this.lvPersonal.Size = new System.Drawing.Size(198, 452);
            this.lvPersonal.TabIndex = 0;
            this.lvPersonal.UseCompatibleStateImageBehavior = false;
            this.lvPersonal.View = System.Windows.Forms.View.Details;
            this.lvPersonal.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lvPersonal_MouseDown);
            // 
            // colName
            // 
            this.colName.Text = "Name";
            this.colName.Width = 150;
            // 
            // ddlTypen
            // 
            this.ddlTypen.Dock = System.Windows.Forms.DockStyle.Top;
            this.ddlTypen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlTypen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ddlTypen.FormattingEnabled = true;
            this.ddlTypen.Location = new System.Drawing.Point(0, 0);
            this.ddlTypen.Name = "ddlTypen";
            this.ddlTypen.Size = new System.Drawing.Size(198, 21);
            this.ddlTypen.TabIndex = 1;
            this.ddlTypen.SelectedIndexChanged += new System.EventHandler(this.ddlTypen_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.lblInfo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.panel1.Size = new System.Drawing.Size(1613, 33);
            this.panel1.TabIndex = 21;
            this.panel1.Visible = false;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new System.Drawing.Point(497, 13);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(0, 13);
            this.lblInfo.TabIndex = 3;
            this.lblInfo.Visible = false;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel3.Controls.Add(this.dtpWache);
            this.panel3.Controls.Add(this.btnDateVor);
            this.panel3.Controls.Add(this.btnDateZurueck);
            this.panel3.Location = new System.Drawing.Point(490, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(169, 25);
            this.panel3.TabIndex = 0;
            // 
            // dtpWache
            // 
            this.dtpWache.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpWache.Location = new System.Drawing.Point(40, 2);
            this.dtpWache.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtpWache.Name = "dtpWache";
            this.dtpWache.Size = new System.Drawing.Size(91, 20);
            this.dtpWache.TabIndex = 0;
            this.dtpWache.ValueChanged += new System.EventHandler(this.dtpWache_ValueChanged);
            // 
            // btnDateVor
            // 
            this.btnDateVor.Image = global::ElvaRia.Properties.Resources.arrow_right;
            this.btnDateVor.Location = new System.Drawing.Point(135, 1);
            this.btnDateVor.Name = "btnDateVor";
            this.btnDateVor.Size = new System.Drawing.Size(23, 23);
            this.btnDateVor.TabIndex = 5;
            this.btnDateVor.UseVisualStyleBackColor = true;
            this.btnDateVor.Click += new System.EventHandler(this.btnDateVor_Click);
            // 
            // btnDateZurueck
            // 
            this.btnDateZurueck.Image = global::ElvaRia.Properties.Resources.arrow_left;
            this.btnDateZurueck.Location = new System.Drawing.Point(12, 1);
            this.btnDateZurueck.Name = "btnDateZurueck";
            this.btnDateZurueck.Size = new System.Drawing.Size(23, 23);
            this.btnDateZurueck.TabIndex = 4;
            this.btnDateZurueck.UseVisualStyleBackColor = true;
            this.btnDateZurueck.Click += new System.EventHandler(this.btnDateZurueck_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.splitContainer1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 58);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1613, 473);
            this.panel2.TabIndex = 22;
            // 
            // cmStripCloseTab
            // 
            this.cmStripCloseTab.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.schließenToolStripMenuItem});
            this.cmStripCloseTab.Name = "contextMenuStrip1";
            this.cmStripCloseTab.Size = new System.Drawing.Size(126, 26);
            // 
            // schließenToolStripMenuItem
            // 
            this.schließenToolStripMenuItem.Name = "schließenToolStripMenuItem";
            this.schließenToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.schließenToolStripMenuItem.Text = "Schließen";
            this.schließenToolStripMenuItem.Click += new System.EventHandler(this.tsbtnSchliessen_Click);
            // 
            // txtHeader7
            // 
            this.txtHeader7.Location = new System.Drawing.Point(319, 7);
            this.txtHeader7.Name = "txtHeader7";
            this.txtHeader7.ReadOnly = true;
            this.txtHeader7.Size = new System.Drawing.Size(162, 20);
            this.txtHeader7.TabIndex = 14;
            this.txtHeader7.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtHeader7_MouseClick);
            this.txtHeader7.DragDrop += new System.Windows.Forms.DragEventHandler(this.txtHeader7_DragDrop);
            this.txtHeader7.DragEnter += new System.Windows.Forms.DragEventHandler(this.txtHeader7_DragEnter);
            // 
            // lblHeaderFeld7
            // 
            this.lblHeaderFeld7.AutoSize = true;
            this.lblHeaderFeld7.Location = new System.Drawing.Point(257, 10);
            this.lblHeaderFeld7.Name = "lblHeaderFeld7";
            this.lblHeaderFeld7.Size = new System.Drawing.Size(37, 13);
            this.lblHeaderFeld7.TabIndex = 13;
            this.lblHeaderFeld7.Text = "ELD-2";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1613, 531);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolBarFunktionen);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.TabPageContextMenuStrip = this.cmStripCloseTab;
            this.Text = "Wache";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Resize += new System.EventHandler(this.frmMain_Resize);
            this.toolBarFunktionen.ResumeLayout(false);
            this.toolBarFunktionen.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.cmStripCloseTab.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolBarFunktionen;
        private System.Windows.Forms.ToolStripButton tsbtnSchliessen;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DateTimePicker dtpWache;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnDateVor;
        private System.Windows.Forms.Button btnDateZurueck;
        private System.Windows.Forms.ToolStripButton tsbtnTagesbericht;
        private System.Windows.Forms.ListView lvPersonal;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ToolStripMenuItem tsmiDienstplan;
        private System.Windows.Forms.ToolStripMenuItem tsmiTagesbericht;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel tslDatum;
        private System.Windows.Forms.ComboBox ddlTypen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtStaerke4;
        private System.Windows.Forms.TextBox txtStaerke3;
        private System.Windows.Forms.TextBox txtStaerke2;
        private System.Windows.Forms.TextBox txtStaerke1;
        private System.Windows.Forms.TextBox txtHeader4;
        private System.Windows.Forms.TextBox txtHeader2;
        private System.Windows.Forms.TextBox txtHeader3;
        private System.Windows.Forms.TextBox txtHeader1;
        private System.Windows.Forms.Label lblHeaderFeld4;
        private System.Windows.Forms.Label lblHeaderFeld2;
        private System.Windows.Forms.Label lblHeaderFeld3;
        private System.Windows.Forms.Label lblHeaderFeld1;
        private System.Windows.Forms.Button btnStaerkeSpeichern;
        private System.Windows.Forms.TextBox txtHeader5;
        private System.Windows.Forms.Label lblHeaderFeld5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbtnArchivieren;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton tsbtnRefresh;
        private System.Windows.Forms.Label lblHeaderFeld6;
        private System.Windows.Forms.TextBox txtHeader6;
        private System.Windows.Forms.ContextMenuStrip cmStripCloseTab;
        private System.Windows.Forms.ToolStripMenuItem schließenToolStripMenuItem;
        private System.Windows.Forms.ComboBox ddlWachabteilung;
        private System.Windows.Forms.Label lblWachabteilung;
        private System.Windows.Forms.Label lblHeaderFeld7;
        private System.Windows.Forms.TextBox txtHeader7;
    }
}
