namespace NordeTro.Verwaltung
{
    partial class ctrlMangelarten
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnNeuMangelart = new System.Windows.Forms.ToolStripButton();
            this.tsbtnBearbeitenMangelart = new System.Windows.Forms.ToolStripButton();
            this.tsbtnLoeschenMangelart = new System.Windows.Forms.ToolStripButton();
            this.TV_Mangelarten = new System.Windows.Forms.TreeView();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.label12 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.TB_Mangeltext = new System.Windows.Forms.TextBox();
            this.TB_Vorschlagtext = new System.Windows.Forms.TextBox();
            this.pnlTexte = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pnlMangeltexte = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnLoeschenMangeltext = new System.Windows.Forms.Button();
            this.btnSpeichernMangeltext = new System.Windows.Forms.Button();
            this.btnNeuMangeltext = new System.Windows.Forms.Button();
            this.CB_Mangeltexte = new System.Windows.Forms.ComboBox();
            this.pnlVorschlagtexte = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnLoeschenVorschlagtext = new System.Windows.Forms.Button();
            this.btnNeuVorschlagtext = new System.Windows.Forms.Button();
            this.btnSpeichernVorschlagtext = new System.Windows.Forms.Button();
            this.CB_Vorschlagtexte = new System.Windows.Forms.ComboBox();
            this.tsbtnNeuHauptmangelart = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.pnlTexte.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlMangeltexte.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlVorschlagtexte.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNeuHauptmangelart,
            this.tsbtnNeuMangelart,
            this.tsbtnBearbeitenMangelart,
            this.tsbtnLoeschenMangelart});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(759, 25);
            this.toolStrip1.TabIndex = 16;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbtnNeuMangelart
            // 
            this.tsbtnNeuMangelart.Image = global::NordeTro.Properties.Resources.add;
            this.tsbtnNeuMangelart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnNeuMangelart.Name = "tsbtnNeuMangelart";
            this.tsbtnNeuMangelart.Size = new System.Drawing.Size(126, 22);
            this.tsbtnNeuMangelart.Text = "Mangelart anlegen";
            this.tsbtnNeuMangelart.Click += new System.EventHandler(this.tsbtnNeuMangelart_Click);
            // 
            // tsbtnBearbeitenMangelart
            // 
            this.tsbtnBearbeitenMangelart.Image = global::NordeTro.Properties.Resources.edit;
            this.tsbtnBearbeitenMangelart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnBearbeitenMangelart.Name = "tsbtnBearbeitenMangelart";
            this.tsbtnBearbeitenMangelart.Size = new System.Drawing.Size(83, 22);
            this.tsbtnBearbeitenMangelart.Text = "Bearbeiten";
            this.tsbtnBearbeitenMangelart.Click += new System.EventHandler(this.tsbtnBearbeitenMangelart_Click);
            // 
            // tsbtnLoeschenMangelart
            // 
            this.tsbtnLoeschenMangelart.Image = global::NordeTro.Properties.Resources.delete;
            this.tsbtnLoeschenMangelart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnLoeschenMangelart.Name = "tsbtnLoeschenMangelart";
            this.tsbtnLoeschenMangelart.Size = new System.Drawing.Size(71, 22);
            this.tsbtnLoeschenMangelart.Text = "Löschen";
            this.tsbtnLoeschenMangelart.Click += new System.EventHandler(this.tsbtnLoeschenMangelart_Click);
            // 
            // TV_Mangelarten
            // 
            this.TV_Mangelarten.Dock = System.Windows.Forms.DockStyle.Top;
            this.TV_Mangelarten.HideSelection = false;
            this.TV_Mangelarten.LabelEdit = true;
            this.TV_Mangelarten.Location = new System.Drawing.Point(0, 25);
            this.TV_Mangelarten.Name = "TV_Mangelarten";
            this.TV_Mangelarten.Size = new System.Drawing.Size(759, 200);
            this.TV_Mangelarten.TabIndex = 17;
            this.TV_Mangelarten.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.TV_Mangelarten_AfterLabelEdit);
            this.TV_Mangelarten.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TV_Mangelarten_AfterSelect);
            this.TV_Mangelarten.DoubleClick += new System.EventHandler(this.TV_Mangelarten_DoubleClick);
            this.TV_Mangelarten.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TV_MDTest);
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 225);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(759, 3);
            this.splitter1.TabIndex = 18;
            this.splitter1.TabStop = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Dock = System.Windows.Forms.DockStyle.Top;
            this.label12.Location = new System.Drawing.Point(5, 5);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 13);
            this.label12.TabIndex = 20;
            this.label12.Text = "Mangeltexte";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Dock = System.Windows.Forms.DockStyle.Top;
            this.label14.Location = new System.Drawing.Point(5, 5);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(77, 13);
            this.label14.TabIndex = 22;
            this.label14.Text = "Vorschlagtexte";
            // 
            // TB_Mangeltext
            // 
            this.TB_Mangeltext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TB_Mangeltext.Location = new System.Drawing.Point(5, 39);
            this.TB_Mangeltext.Multiline = true;
            this.TB_Mangeltext.Name = "TB_Mangeltext";
            this.TB_Mangeltext.ReadOnly = true;
            this.TB_Mangeltext.Size = new System.Drawing.Size(308, 419);
            this.TB_Mangeltext.TabIndex = 23;
            this.TB_Mangeltext.TextChanged += new System.EventHandler(this.TB_Mangeltext_TextChanged);
            // 
            // TB_Vorschlagtext
            // 
            this.TB_Vorschlagtext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TB_Vorschlagtext.Location = new System.Drawing.Point(5, 39);
            this.TB_Vorschlagtext.Multiline = true;
            this.TB_Vorschlagtext.Name = "TB_Vorschlagtext";
            this.TB_Vorschlagtext.ReadOnly = true;
            this.TB_Vorschlagtext.Size = new System.Drawing.Size(211, 419);
            this.TB_Vorschlagtext.TabIndex = 24;
            this.TB_Vorschlagtext.TextChanged += new System.EventHandler(this.TB_Vorschlagtext_TextChanged);
            // 
            // pnlTexte
            // 
            this.pnlTexte.Controls.Add(this.splitContainer1);
            this.pnlTexte.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTexte.Location = new System.Drawing.Point(0, 228);
            this.pnlTexte.Name = "pnlTexte";
            this.pnlTexte.Size = new System.Drawing.Size(759, 463);
            this.pnlTexte.TabIndex = 31;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.pnlMangeltexte);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.pnlVorschlagtexte);
            this.splitContainer1.Size = new System.Drawing.Size(759, 463);
            this.splitContainer1.SplitterDistance = 426;
            this.splitContainer1.TabIndex = 33;
            // 
            // pnlMangeltexte
            // 
            this.pnlMangeltexte.Controls.Add(this.TB_Mangeltext);
            this.pnlMangeltexte.Controls.Add(this.panel1);
            this.pnlMangeltexte.Controls.Add(this.CB_Mangeltexte);
            this.pnlMangeltexte.Controls.Add(this.label12);
            this.pnlMangeltexte.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMangeltexte.Location = new System.Drawing.Point(0, 0);
            this.pnlMangeltexte.Name = "pnlMangeltexte";
            this.pnlMangeltexte.Padding = new System.Windows.Forms.Padding(5);
            this.pnlMangeltexte.Size = new System.Drawing.Size(426, 463);
            this.pnlMangeltexte.TabIndex = 31;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnLoeschenMangeltext);
            this.panel1.Controls.Add(this.btnSpeichernMangeltext);
            this.panel1.Controls.Add(this.btnNeuMangeltext);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(313, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(108, 419);
            this.panel1.TabIndex = 30;
            // 
            // btnLoeschenMangeltext
            // 
            this.btnLoeschenMangeltext.Enabled = false;
            this.btnLoeschenMangeltext.Image = global::NordeTro.Properties.Resources.delete;
            this.btnLoeschenMangeltext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLoeschenMangeltext.Location = new System.Drawing.Point(7, 67);
            this.btnLoeschenMangeltext.Name = "btnLoeschenMangeltext";
            this.btnLoeschenMangeltext.Size = new System.Drawing.Size(95, 24);
            this.btnLoeschenMangeltext.TabIndex = 26;
            this.btnLoeschenMangeltext.Text = "Löschen";
            this.btnLoeschenMangeltext.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLoeschenMangeltext.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnLoeschenMangeltext.UseVisualStyleBackColor = true;
            this.btnLoeschenMangeltext.Click += new System.EventHandler(this.btnLoeschenMangeltext_Click);
            // 
            // btnSpeichernMangeltext
            // 
            this.btnSpeichernMangeltext.Enabled = false;
            this.btnSpeichernMangeltext.Image = global::NordeTro.Properties.Resources.edit;
            this.btnSpeichernMangeltext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSpeichernMangeltext.Location = new System.Drawing.Point(7, 37);
            this.btnSpeichernMangeltext.Name = "btnSpeichernMangeltext";
            this.btnSpeichernMangeltext.Size = new System.Drawing.Size(95, 24);
            this.btnSpeichernMangeltext.TabIndex = 29;
            this.btnSpeichernMangeltext.Text = "Bearbeiten";
            this.btnSpeichernMangeltext.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSpeichernMangeltext.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSpeichernMangeltext.UseVisualStyleBackColor = true;
            this.btnSpeichernMangeltext.Click += new System.EventHandler(this.btnSpeichernMangeltext_Click);
            // 
            // btnNeuMangeltext
            // 
            this.btnNeuMangeltext.Enabled = false;
            this.btnNeuMangeltext.Image = global::NordeTro.Properties.Resources.add;
            this.btnNeuMangeltext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNeuMangeltext.Location = new System.Drawing.Point(7, 7);
            this.btnNeuMangeltext.Name = "btnNeuMangeltext";
            this.btnNeuMangeltext.Size = new System.Drawing.Size(95, 24);
            this.btnNeuMangeltext.TabIndex = 25;
            this.btnNeuMangeltext.Text = "Neu";
            this.btnNeuMangeltext.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNeuMangeltext.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNeuMangeltext.UseVisualStyleBackColor = true;
            this.btnNeuMangeltext.Click += new System.EventHandler(this.btnNeuMangeltext_Click);
            // 
            // CB_Mangeltexte
            // 
            this.CB_Mangeltexte.Dock = System.Windows.Forms.DockStyle.Top;
            this.CB_Mangeltexte.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Mangeltexte.FormattingEnabled = true;
            this.CB_Mangeltexte.Location = new System.Drawing.Point(5, 18);
            this.CB_Mangeltexte.Name = "CB_Mangeltexte";
            this.CB_Mangeltexte.Size = new System.Drawing.Size(416, 21);
            this.CB_Mangeltexte.TabIndex = 19;
            this.CB_Mangeltexte.SelectedIndexChanged += new System.EventHandler(this.CB_Mangeltexte_SelectedIndexChanged);
            // 
            // pnlVorschlagtexte
            // 
            this.pnlVorschlagtexte.Controls.Add(this.TB_Vorschlagtext);
            this.pnlVorschlagtexte.Controls.Add(this.panel2);
            this.pnlVorschlagtexte.Controls.Add(this.CB_Vorschlagtexte);
            this.pnlVorschlagtexte.Controls.Add(this.label14);
            this.pnlVorschlagtexte.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlVorschlagtexte.Location = new System.Drawing.Point(0, 0);
            this.pnlVorschlagtexte.Name = "pnlVorschlagtexte";
            this.pnlVorschlagtexte.Padding = new System.Windows.Forms.Padding(5);
            this.pnlVorschlagtexte.Size = new System.Drawing.Size(329, 463);
            this.pnlVorschlagtexte.TabIndex = 32;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnLoeschenVorschlagtext);
            this.panel2.Controls.Add(this.btnNeuVorschlagtext);
            this.panel2.Controls.Add(this.btnSpeichernVorschlagtext);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(216, 39);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(108, 419);
            this.panel2.TabIndex = 31;
            // 
            // btnLoeschenVorschlagtext
            // 
            this.btnLoeschenVorschlagtext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoeschenVorschlagtext.Enabled = false;
            this.btnLoeschenVorschlagtext.Image = global::NordeTro.Properties.Resources.delete;
            this.btnLoeschenVorschlagtext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLoeschenVorschlagtext.Location = new System.Drawing.Point(7, 67);
            this.btnLoeschenVorschlagtext.Name = "btnLoeschenVorschlagtext";
            this.btnLoeschenVorschlagtext.Size = new System.Drawing.Size(95, 24);
            this.btnLoeschenVorschlagtext.TabIndex = 28;
            this.btnLoeschenVorschlagtext.Text = "Löschen";
            this.btnLoeschenVorschlagtext.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLoeschenVorschlagtext.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnLoeschenVorschlagtext.UseVisualStyleBackColor = true;
            this.btnLoeschenVorschlagtext.Click += new System.EventHandler(this.btnLoeschenVorschlagtext_Click);
            // 
            // btnNeuVorschlagtext
            // 
            this.btnNeuVorschlagtext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNeuVorschlagtext.Enabled = false;
            this.btnNeuVorschlagtext.Image = global::NordeTro.Properties.Resources.add;
            this.btnNeuVorschlagtext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNeuVorschlagtext.Location = new System.Drawing.Point(7, 7);
            this.btnNeuVorschlagtext.Name = "btnNeuVorschlagtext";
            this.btnNeuVorschlagtext.Size = new System.Drawing.Size(95, 24);
            this.btnNeuVorschlagtext.TabIndex = 27;
            this.btnNeuVorschlagtext.Text = "Neu";
            this.btnNeuVorschlagtext.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNeuVorschlagtext.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNeuVorschlagtext.UseVisualStyleBackColor = true;
            this.btnNeuVorschlagtext.Click += new System.EventHandler(this.btnNeuVorschlagtext_Click);
            // 
            // btnSpeichernVorschlagtext
            // 
            this.btnSpeichernVorschlagtext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSpeichernVorschlagtext.Enabled = false;
            this.btnSpeichernVorschlagtext.Image = global::NordeTro.Properties.Resources.edit;
            this.btnSpeichernVorschlagtext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSpeichernVorschlagtext.Location = new System.Drawing.Point(7, 37);
            this.btnSpeichernVorschlagtext.Name = "btnSpeichernVorschlagtext";
            this.btnSpeichernVorschlagtext.Size = new System.Drawing.Size(95, 24);
            this.btnSpeichernVorschlagtext.TabIndex = 30;
            this.btnSpeichernVorschlagtext.Text = "Bearbeiten";
            this.btnSpeichernVorschlagtext.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSpeichernVorschlagtext.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSpeichernVorschlagtext.UseVisualStyleBackColor = true;
            this.btnSpeichernVorschlagtext.Click += new System.EventHandler(this.btnSpeichernVorschlagtext_Click);
            // 
            // CB_Vorschlagtexte
            // 
            this.CB_Vorschlagtexte.Dock = System.Windows.Forms.DockStyle.Top;
            this.CB_Vorschlagtexte.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Vorschlagtexte.FormattingEnabled = true;
            this.CB_Vorschlagtexte.Location = new System.Drawing.Point(5, 18);
            this.CB_Vorschlagtexte.Name = "CB_Vorschlagtexte";
            this.CB_Vorschlagtexte.Size = new System.Drawing.Size(319, 21);
            this.CB_Vorschlagtexte.TabIndex = 21;
            this.CB_Vorschlagtexte.SelectedIndexChanged += new System.EventHandler(this.CB_Vorschlagtexte_SelectedIndexChanged);
            // 
            // tsbtnNeuHauptmangelart
            // 
            this.tsbtnNeuHauptmangelart.Image = global::NordeTro.Properties.Resources.add;
            this.tsbtnNeuHauptmangelart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnNeuHauptmangelart.Name = "tsbtnNeuHauptmangelart";
            this.tsbtnNeuHauptmangelart.Size = new System.Drawing.Size(159, 22);
            this.tsbtnNeuHauptmangelart.Text = "Hauptmangelart anlegen";
            this.tsbtnNeuHauptmangelart.Click += new System.EventHandler(this.tsbtnNeuHauptmangelart_Click);
            // 
            // ctrlMangelarten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlTexte);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.TV_Mangelarten);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Name = "ctrlMangelarten";
            this.Size = new System.Drawing.Size(759, 691);
            this.Load += new System.EventHandler(this.ctrlMangelarten_Load);
            this.Resize += new System.EventHandler(this.ctrlMangelarten_Resize);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.pnlTexte.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.pnlMangeltexte.ResumeLayout(false);
            this.pnlMangeltexte.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.pnlVorschlagtexte.ResumeLayout(false);
            this.pnlVorschlagtexte.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnNeuMangelart;
        private System.Windows.Forms.ToolStripButton tsbtnBearbeitenMangelart;
        private System.Windows.Forms.ToolStripButton tsbtnLoeschenMangelart;
        private System.Windows.Forms.TreeView TV_Mangelarten;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox TB_Mangeltext;
        private System.Windows.Forms.TextBox TB_Vorschlagtext;
        private System.Windows.Forms.Button btnLoeschenMangeltext;
        private System.Windows.Forms.Button btnNeuMangeltext;
        private System.Windows.Forms.Button btnLoeschenVorschlagtext;
        private System.Windows.Forms.Button btnNeuVorschlagtext;
        private System.Windows.Forms.Button btnSpeichernMangeltext;
        private System.Windows.Forms.Button btnSpeichernVorschlagtext;
        private System.Windows.Forms.Panel pnlTexte;
        private System.Windows.Forms.ComboBox CB_Mangeltexte;
        private System.Windows.Forms.ComboBox CB_Vorschlagtexte;
        private System.Windows.Forms.Panel pnlVorschlagtexte;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel pnlMangeltexte;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStripButton tsbtnNeuHauptmangelart;
        private class Item
        {
            public string Name;
            public int Value;

            public Item(string name, int value)
            {
                Name = name;
                Value = value;
            }

            public override string ToString()
            {
                // Generates the text shown in the combo box
                return Name;
            }
        }
    }
}
