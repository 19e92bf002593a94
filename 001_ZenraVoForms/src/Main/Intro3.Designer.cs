namespace ZenraVo.Forms.Main
{
    partial class Intro3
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

        #region Vom Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnClose = new System.Windows.Forms.ToolStripButton();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiClose = new System.Windows.Forms.ToolStripMenuItem();
            this.alleAußerDiesemSchließenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlBackground = new System.Windows.Forms.Panel();
            this.flpPages = new System.Windows.Forms.FlowLayoutPanel();
            this.pbPage1 = new System.Windows.Forms.PictureBox();
            this.pbPage2 = new System.Windows.Forms.PictureBox();
            this.pbPage3 = new System.Windows.Forms.PictureBox();
            this.pbPage4 = new System.Windows.Forms.PictureBox();
            this.pbPage5 = new System.Windows.Forms.PictureBox();
            this.pnlCenter = new System.Windows.Forms.Panel();
            this.lblModul8 = new System.Windows.Forms.Label();
            this.lblModul7 = new System.Windows.Forms.Label();
            this.lblModul6 = new System.Windows.Forms.Label();
            this.lblModul5 = new System.Windows.Forms.Label();
            this.lblModul4 = new System.Windows.Forms.Label();
            this.lblModul3 = new System.Windows.Forms.Label();
            this.lblModul2 = new System.Windows.Forms.Label();
            this.lblModul1 = new System.Windows.Forms.Label();
            this.pbModul8 = new System.Windows.Forms.PictureBox();
            this.pbModul7 = new System.Windows.Forms.PictureBox();
            this.pbModul6 = new System.Windows.Forms.PictureBox();
            this.pbModul5 = new System.Windows.Forms.PictureBox();
            this.pbModul4 = new System.Windows.Forms.PictureBox();
            this.pbModul3 = new System.Windows.Forms.PictureBox();
            this.pbModul2 = new System.Windows.Forms.PictureBox();
            this.pbModul1 = new System.Windows.Forms.PictureBox();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.pbRight = new System.Windows.Forms.PictureBox();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pbLeft = new System.Windows.Forms.PictureBox();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.toolStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.pnlBackground.SuspendLayout();
            this.flpPages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPage2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPage3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPage4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPage5)).BeginInit();
            this.pnlCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbModul8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbModul7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbModul6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbModul5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbModul4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbModul3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbModul2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbModul1)).BeginInit();
            this.pnlRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbRight)).BeginInit();
            this.pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.BackgroundImage = global::ZenraVo.Properties.Resources.Background_NoHiveShadow;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1466, 25);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbtnClose
            // 
            this.tsbtnClose.Image = global::ZenraVo.Properties.Resources.GlobalDelete;
            this.tsbtnClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnClose.Name = "tsbtnClose";
            this.tsbtnClose.Size = new System.Drawing.Size(78, 22);
            this.tsbtnClose.Text = "Schließen";
            this.tsbtnClose.Click += new System.EventHandler(this.tsbtnClose_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiClose,
            this.alleAußerDiesemSchließenToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(222, 48);
            // 
            // tsmiClose
            // 
            this.tsmiClose.Name = "tsmiClose";
            this.tsmiClose.Size = new System.Drawing.Size(221, 22);
            this.tsmiClose.Text = "Schließen";
            this.tsmiClose.Click += new System.EventHandler(this.tsmiClose_Click);
            // 
            // alleAußerDiesemSchließenToolStripMenuItem
            // 
            this.alleAußerDiesemSchließenToolStripMenuItem.Name = "alleAußerDiesemSchließenToolStripMenuItem";
            this.alleAußerDiesemSchließenToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.alleAußerDiesemSchließenToolStripMenuItem.Text = "Alle außer diesem schließen";
            this.alleAußerDiesemSchließenToolStripMenuItem.Click += new System.EventHandler(this.alleAußerDiesemSchließenToolStripMenuItem_Click);
            // 
            // pnlBackground
            // 
            this.pnlBackground.BackgroundImage = global::ZenraVo.Properties.Resources.Background_NoHiveShadow;
            this.pnlBackground.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlBackground.Controls.Add(this.flpPages);
            this.pnlBackground.Controls.Add(this.pnlCenter);
            this.pnlBackground.Controls.Add(this.pnlRight);
            this.pnlBackground.Controls.Add(this.pnlLeft);
            this.pnlBackground.Controls.Add(this.pbLogo);
            this.pnlBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackground.Location = new System.Drawing.Point(0, 25);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Size = new System.Drawing.Size(1466, 929);
            this.pnlBackground.TabIndex = 5;
            this.pnlBackground.Resize += new System.EventHandler(this.pnlBackground_Resize);
            // 
            // flpPages
            // 
            this.flpPages.AutoSize = true;
            this.flpPages.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpPages.BackColor = System.Drawing.Color.Transparent;
            this.flpPages.Controls.Add(this.pbPage1);
            this.flpPages.Controls.Add(this.pbPage2);
            this.flpPages.Controls.Add(this.pbPage3);
            this.flpPages.Controls.Add(this.pbPage4);
            this.flpPages.Controls.Add(this.pbPage5);
            this.flpPages.Location = new System.Drawing.Point(668, 620);
            this.flpPages.Name = "flpPages";
            this.flpPages.Size = new System.Drawing.Size(200, 36);
            this.flpPages.TabIndex = 4;
            // 
            // pbPage1
            // 
            this.pbPage1.Image = global::ZenraVo.Properties.Resources.SubNav;
            this.pbPage1.Location = new System.Drawing.Point(3, 3);
            this.pbPage1.Name = "pbPage1";
            this.pbPage1.Size = new System.Drawing.Size(34, 30);
            this.pbPage1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbPage1.TabIndex = 7;
            this.pbPage1.TabStop = false;
            this.pbPage1.Tag = "0";
            this.pbPage1.Click += new System.EventHandler(this.pbPage_Click);
            this.pbPage1.MouseEnter += new System.EventHandler(this.pbPage_MouseEnter);
            this.pbPage1.MouseLeave += new System.EventHandler(this.pbPage_MouseLeave);
            // 
            // pbPage2
            // 
            this.pbPage2.Image = global::ZenraVo.Properties.Resources.SubNav;
            this.pbPage2.Location = new System.Drawing.Point(43, 3);
            this.pbPage2.Name = "pbPage2";
            this.pbPage2.Size = new System.Drawing.Size(34, 30);
            this.pbPage2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbPage2.TabIndex = 8;
            this.pbPage2.TabStop = false;
            this.pbPage2.Tag = "1";
            this.pbPage2.Click += new System.EventHandler(this.pbPage_Click);
            this.pbPage2.MouseEnter += new System.EventHandler(this.pbPage_MouseEnter);
            this.pbPage2.MouseLeave += new System.EventHandler(this.pbPage_MouseLeave);
            // 
            // pbPage3
            // 
            this.pbPage3.Image = global::ZenraVo.Properties.Resources.SubNav;
            this.pbPage3.Location = new System.Drawing.Point(83, 3);
            this.pbPage3.Name = "pbPage3";
            this.pbPage3.Size = new System.Drawing.Size(34, 30);
            this.pbPage3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbPage3.TabIndex = 9;
            this.pbPage3.TabStop = false;
            this.pbPage3.Tag = "2";
            this.pbPage3.Click += new System.EventHandler(this.pbPage_Click);
            this.pbPage3.MouseEnter += new System.EventHandler(this.pbPage_MouseEnter);
            this.pbPage3.MouseLeave += new System.EventHandler(this.pbPage_MouseLeave);
            // 
            // pbPage4
            // 
            this.pbPage4.Image = global::ZenraVo.Properties.Resources.SubNav;
            this.pbPage4.Location = new System.Drawing.Point(123, 3);
            this.pbPage4.Name = "pbPage4";
            this.pbPage4.Size = new System.Drawing.Size(34, 30);
            this.pbPage4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbPage4.TabIndex = 10;
            this.pbPage4.TabStop = false;
            this.pbPage4.Tag = "3";
            this.pbPage4.Click += new System.EventHandler(this.pbPage_Click);
            this.pbPage4.MouseEnter += new System.EventHandler(this.pbPage_MouseEnter);
            this.pbPage4.MouseLeave += new System.EventHandler(this.pbPage_MouseLeave);
            // 
            // pbPage5
            // 
            this.pbPage5.Image = global::ZenraVo.Properties.Resources.SubNav;
            this.pbPage5.Location = new System.Drawing.Point(163, 3);
            this.pbPage5.Name = "pbPage5";
            this.pbPage5.Size = new System.Drawing.Size(34, 30);
            this.pbPage5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbPage5.TabIndex = 11;
            this.pbPage5.TabStop = false;
            this.pbPage5.Tag = "4";
            this.pbPage5.Click += new System.EventHandler(this.pbPage_Click);
            this.pbPage5.MouseEnter += new System.EventHandler(this.pbPage_MouseEnter);
            this.pbPage5.MouseLeave += new System.EventHandler(this.pbPage_MouseLeave);
            // 
            // pnlCenter
            // 
            this.pnlCenter.BackColor = System.Drawing.Color.Transparent;
            this.pnlCenter.BackgroundImage = global::ZenraVo.Properties.Resources.HiveSchattenEinzeln;
            this.pnlCenter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnlCenter.Controls.Add(this.lblModul8);
            this.pnlCenter.Controls.Add(this.lblModul7);
            this.pnlCenter.Controls.Add(this.lblModul6);
            this.pnlCenter.Controls.Add(this.lblModul5);
            this.pnlCenter.Controls.Add(this.lblModul4);
            this.pnlCenter.Controls.Add(this.lblModul3);
            this.pnlCenter.Controls.Add(this.lblModul2);
            this.pnlCenter.Controls.Add(this.lblModul1);
            this.pnlCenter.Controls.Add(this.pbModul8);
            this.pnlCenter.Controls.Add(this.pbModul7);
            this.pnlCenter.Controls.Add(this.pbModul6);
            this.pnlCenter.Controls.Add(this.pbModul5);
            this.pnlCenter.Controls.Add(this.pbModul4);
            this.pnlCenter.Controls.Add(this.pbModul3);
            this.pnlCenter.Controls.Add(this.pbModul2);
            this.pnlCenter.Controls.Add(this.pbModul1);
            this.pnlCenter.Location = new System.Drawing.Point(328, 181);
            this.pnlCenter.Name = "pnlCenter";
            this.pnlCenter.Size = new System.Drawing.Size(820, 423);
            this.pnlCenter.TabIndex = 2;
            // 
            // lblModul8
            // 
            this.lblModul8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModul8.ForeColor = System.Drawing.Color.DimGray;
            this.lblModul8.Location = new System.Drawing.Point(599, 387);
            this.lblModul8.Name = "lblModul8";
            this.lblModul8.Size = new System.Drawing.Size(170, 23);
            this.lblModul8.TabIndex = 15;
            this.lblModul8.Text = "Inventar";
            this.lblModul8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblModul7
            // 
            this.lblModul7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModul7.ForeColor = System.Drawing.Color.DimGray;
            this.lblModul7.Location = new System.Drawing.Point(416, 387);
            this.lblModul7.Name = "lblModul7";
            this.lblModul7.Size = new System.Drawing.Size(170, 23);
            this.lblModul7.TabIndex = 14;
            this.lblModul7.Text = "Inventar";
            this.lblModul7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblModul6
            // 
            this.lblModul6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModul6.ForeColor = System.Drawing.Color.DimGray;
            this.lblModul6.Location = new System.Drawing.Point(232, 387);
            this.lblModul6.Name = "lblModul6";
            this.lblModul6.Size = new System.Drawing.Size(170, 23);
            this.lblModul6.TabIndex = 13;
            this.lblModul6.Text = "Inventar";
            this.lblModul6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblModul5
            // 
            this.lblModul5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModul5.ForeColor = System.Drawing.Color.DimGray;
            this.lblModul5.Location = new System.Drawing.Point(49, 387);
            this.lblModul5.Name = "lblModul5";
            this.lblModul5.Size = new System.Drawing.Size(170, 23);
            this.lblModul5.TabIndex = 12;
            this.lblModul5.Text = "Inventar";
            this.lblModul5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblModul4
            // 
            this.lblModul4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModul4.ForeColor = System.Drawing.Color.DimGray;
            this.lblModul4.Location = new System.Drawing.Point(599, 15);
            this.lblModul4.Name = "lblModul4";
            this.lblModul4.Size = new System.Drawing.Size(170, 23);
            this.lblModul4.TabIndex = 11;
            this.lblModul4.Text = "Inventar";
            this.lblModul4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblModul3
            // 
            this.lblModul3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModul3.ForeColor = System.Drawing.Color.DimGray;
            this.lblModul3.Location = new System.Drawing.Point(416, 15);
            this.lblModul3.Name = "lblModul3";
            this.lblModul3.Size = new System.Drawing.Size(170, 23);
            this.lblModul3.TabIndex = 10;
            this.lblModul3.Text = "Inventar";
            this.lblModul3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblModul2
            // 
            this.lblModul2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModul2.ForeColor = System.Drawing.Color.DimGray;
            this.lblModul2.Location = new System.Drawing.Point(232, 15);
            this.lblModul2.Name = "lblModul2";
            this.lblModul2.Size = new System.Drawing.Size(170, 23);
            this.lblModul2.TabIndex = 9;
            this.lblModul2.Text = "Inventar";
            this.lblModul2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblModul1
            // 
            this.lblModul1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModul1.ForeColor = System.Drawing.Color.DimGray;
            this.lblModul1.Location = new System.Drawing.Point(49, 15);
            this.lblModul1.Name = "lblModul1";
            this.lblModul1.Size = new System.Drawing.Size(170, 23);
            this.lblModul1.TabIndex = 8;
            this.lblModul1.Text = "Inventar";
            this.lblModul1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbModul8
            // 
            this.pbModul8.Location = new System.Drawing.Point(602, 219);
            this.pbModul8.Name = "pbModul8";
            this.pbModul8.Size = new System.Drawing.Size(167, 146);
            this.pbModul8.TabIndex = 5;
            this.pbModul8.TabStop = false;
            this.pbModul8.Click += new System.EventHandler(this.pb_Click);
            this.pbModul8.MouseEnter += new System.EventHandler(this.pb_MouseEnter);
            this.pbModul8.MouseLeave += new System.EventHandler(this.pb_MouseLeave);
            // 
            // pbModul7
            // 
            this.pbModul7.Location = new System.Drawing.Point(419, 219);
            this.pbModul7.Name = "pbModul7";
            this.pbModul7.Size = new System.Drawing.Size(167, 146);
            this.pbModul7.TabIndex = 6;
            this.pbModul7.TabStop = false;
            this.pbModul7.Click += new System.EventHandler(this.pb_Click);
            this.pbModul7.MouseEnter += new System.EventHandler(this.pb_MouseEnter);
            this.pbModul7.MouseLeave += new System.EventHandler(this.pb_MouseLeave);
            // 
            // pbModul6
            // 
            this.pbModul6.Location = new System.Drawing.Point(235, 219);
            this.pbModul6.Name = "pbModul6";
            this.pbModul6.Size = new System.Drawing.Size(167, 146);
            this.pbModul6.TabIndex = 5;
            this.pbModul6.TabStop = false;
            this.pbModul6.Click += new System.EventHandler(this.pb_Click);
            this.pbModul6.MouseEnter += new System.EventHandler(this.pb_MouseEnter);
            this.pbModul6.MouseLeave += new System.EventHandler(this.pb_MouseLeave);
            // 
            // pbModul5
            // 
            this.pbModul5.Location = new System.Drawing.Point(52, 219);
            this.pbModul5.Name = "pbModul5";
            this.pbModul5.Size = new System.Drawing.Size(167, 146);
            this.pbModul5.TabIndex = 4;
            this.pbModul5.TabStop = false;
            this.pbModul5.Click += new System.EventHandler(this.pb_Click);
            this.pbModul5.MouseEnter += new System.EventHandler(this.pb_MouseEnter);
            this.pbModul5.MouseLeave += new System.EventHandler(this.pb_MouseLeave);
            // 
            // pbModul4
            // 
            this.pbModul4.Location = new System.Drawing.Point(602, 58);
            this.pbModul4.Name = "pbModul4";
            this.pbModul4.Size = new System.Drawing.Size(167, 146);
            this.pbModul4.TabIndex = 3;
            this.pbModul4.TabStop = false;
            this.pbModul4.Click += new System.EventHandler(this.pb_Click);
            this.pbModul4.MouseEnter += new System.EventHandler(this.pb_MouseEnter);
            this.pbModul4.MouseLeave += new System.EventHandler(this.pb_MouseLeave);
            // 
            // pbModul3
            // 
            this.pbModul3.Location = new System.Drawing.Point(419, 58);
            this.pbModul3.Name = "pbModul3";
            this.pbModul3.Size = new System.Drawing.Size(167, 146);
            this.pbModul3.TabIndex = 2;
            this.pbModul3.TabStop = false;
            this.pbModul3.Click += new System.EventHandler(this.pb_Click);
            this.pbModul3.MouseEnter += new System.EventHandler(this.pb_MouseEnter);
            this.pbModul3.MouseLeave += new System.EventHandler(this.pb_MouseLeave);
            // 
            // pbModul2
            // 
            this.pbModul2.Location = new System.Drawing.Point(235, 58);
            this.pbModul2.Name = "pbModul2";
            this.pbModul2.Size = new System.Drawing.Size(167, 146);
            this.pbModul2.TabIndex = 1;
            this.pbModul2.TabStop = false;
            this.pbModul2.Click += new System.EventHandler(this.pb_Click);
            this.pbModul2.MouseEnter += new System.EventHandler(this.pb_MouseEnter);
            this.pbModul2.MouseLeave += new System.EventHandler(this.pb_MouseLeave);
            // 
            // pbModul1
            // 
            this.pbModul1.Location = new System.Drawing.Point(52, 58);
            this.pbModul1.Name = "pbModul1";
            this.pbModul1.Size = new System.Drawing.Size(167, 146);
            this.pbModul1.TabIndex = 0;
            this.pbModul1.TabStop = false;
            this.pbModul1.Click += new System.EventHandler(this.pb_Click);
            this.pbModul1.MouseEnter += new System.EventHandler(this.pb_MouseEnter);
            this.pbModul1.MouseLeave += new System.EventHandler(this.pb_MouseLeave);
            // 
            // pnlRight
            // 
            this.pnlRight.BackColor = System.Drawing.Color.Transparent;
            this.pnlRight.Controls.Add(this.pbRight);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlRight.Location = new System.Drawing.Point(1244, 0);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(222, 929);
            this.pnlRight.TabIndex = 1;
            // 
            // pbRight
            // 
            this.pbRight.Dock = System.Windows.Forms.DockStyle.Left;
            this.pbRight.Image = global::ZenraVo.Properties.Resources.MainNav_Right;
            this.pbRight.Location = new System.Drawing.Point(0, 0);
            this.pbRight.Name = "pbRight";
            this.pbRight.Size = new System.Drawing.Size(60, 929);
            this.pbRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbRight.TabIndex = 3;
            this.pbRight.TabStop = false;
            this.pbRight.Click += new System.EventHandler(this.pbRight_Click);
            this.pbRight.MouseEnter += new System.EventHandler(this.pbRight_MouseEnter);
            this.pbRight.MouseLeave += new System.EventHandler(this.pbRight_MouseLeave);
            // 
            // pnlLeft
            // 
            this.pnlLeft.BackColor = System.Drawing.Color.Transparent;
            this.pnlLeft.Controls.Add(this.pbLeft);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(186, 929);
            this.pnlLeft.TabIndex = 0;
            // 
            // pbLeft
            // 
            this.pbLeft.Dock = System.Windows.Forms.DockStyle.Right;
            this.pbLeft.Image = global::ZenraVo.Properties.Resources.MainNav_Left;
            this.pbLeft.Location = new System.Drawing.Point(126, 0);
            this.pbLeft.Name = "pbLeft";
            this.pbLeft.Size = new System.Drawing.Size(60, 929);
            this.pbLeft.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbLeft.TabIndex = 0;
            this.pbLeft.TabStop = false;
            this.pbLeft.Click += new System.EventHandler(this.pbLeft_Click);
            this.pbLeft.MouseEnter += new System.EventHandler(this.pbLeft_MouseEnter);
            this.pbLeft.MouseLeave += new System.EventHandler(this.pbLeft_MouseLeave);
            // 
            // pbLogo
            // 
            this.pbLogo.BackColor = System.Drawing.Color.Transparent;
            this.pbLogo.Image = global::ZenraVo.Properties.Resources.databee_Logo_NoOutline;
            this.pbLogo.Location = new System.Drawing.Point(563, 1);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(351, 127);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbLogo.TabIndex = 7;
            this.pbLogo.TabStop = false;
            // 
            // Intro3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1466, 954);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.pnlBackground);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "Intro3";
            this.TabPageContextMenuStrip = this.contextMenuStrip1;
            this.Text = "Intro";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.pnlBackground.ResumeLayout(false);
            this.pnlBackground.PerformLayout();
            this.flpPages.ResumeLayout(false);
            this.flpPages.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPage2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPage3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPage4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPage5)).EndInit();
            this.pnlCenter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbModul8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbModul7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbModul6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbModul5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbModul4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbModul3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbModul2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbModul1)).EndInit();
            this.pnlRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbRight)).EndInit();
            this.pnlLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnClose;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmiClose;
        private System.Windows.Forms.Panel pnlBackground;
        private System.Windows.Forms.Panel pnlCenter;
        private System.Windows.Forms.Panel pnlRight;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.PictureBox pbLeft;
        private System.Windows.Forms.PictureBox pbRight;
        private System.Windows.Forms.PictureBox pbModul1;
        private System.Windows.Forms.PictureBox pbModul2;
        private System.Windows.Forms.PictureBox pbModul5;
        private System.Windows.Forms.PictureBox pbModul4;
        private System.Windows.Forms.PictureBox pbModul3;
        private System.Windows.Forms.PictureBox pbModul8;
        private System.Windows.Forms.PictureBox pbModul7;
        private System.Windows.Forms.PictureBox pbModul6;
        private System.Windows.Forms.PictureBox pbPage1;
        private System.Windows.Forms.PictureBox pbPage5;
        private System.Windows.Forms.PictureBox pbPage4;
        private System.Windows.Forms.PictureBox pbPage3;
        private System.Windows.Forms.PictureBox pbPage2;
        private System.Windows.Forms.FlowLayoutPanel flpPages;
        private System.Windows.Forms.PictureBox pbLogo;
        private System.Windows.Forms.Label lblModul1;
        private System.Windows.Forms.Label lblModul8;
        private System.Windows.Forms.Label lblModul7;
        private System.Windows.Forms.Label lblModul6;
        private System.Windows.Forms.Label lblModul5;
        private System.Windows.Forms.Label lblModul4;
        private System.Windows.Forms.Label lblModul3;
        private System.Windows.Forms.Label lblModul2;
        private System.Windows.Forms.ToolStripMenuItem alleAußerDiesemSchließenToolStripMenuItem;
    }
}
