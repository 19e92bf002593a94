namespace ZenraVo.Forms.Brandschau.Controls
{
    partial class BrandschauText2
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
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrandschauText2));
            this.txtAnmerkungen = new System.Windows.Forms.TextBox();
            this.lblBezeichnung = new System.Windows.Forms.Label();
            this.cbBemerkung = new System.Windows.Forms.CheckBox();
            this.rbOK = new System.Windows.Forms.RadioButton();
            this.rbNichtOK = new System.Windows.Forms.RadioButton();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlErgebnis = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cbEinsatzrelevant = new System.Windows.Forms.CheckBox();
            this.cb_organisatorisch = new System.Windows.Forms.CheckBox();
            this.cb_baulich = new System.Windows.Forms.CheckBox();
            this.btnReset = new System.Windows.Forms.PictureBox();
            this.pnlSplitter = new System.Windows.Forms.Panel();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblAnweisung = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnEdit = new System.Windows.Forms.PictureBox();
            this.pnlMain.SuspendLayout();
            this.pnlErgebnis.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnReset)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // txtAnmerkungen
            // 
            this.txtAnmerkungen.AccessibleDescription = null;
            this.txtAnmerkungen.AccessibleName = null;
            resources.ApplyResources(this.txtAnmerkungen, "txtAnmerkungen");
            this.txtAnmerkungen.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtAnmerkungen.BackgroundImage = null;
            this.txtAnmerkungen.Font = null;
            this.txtAnmerkungen.MinimumSize = new System.Drawing.Size(594, 57);
            this.txtAnmerkungen.Name = "txtAnmerkungen";
            this.txtAnmerkungen.TextChanged += new System.EventHandler(this.txtAnmerkungen_TextChanged);
            // 
            // lblBezeichnung
            // 
            this.lblBezeichnung.AccessibleDescription = null;
            this.lblBezeichnung.AccessibleName = null;
            resources.ApplyResources(this.lblBezeichnung, "lblBezeichnung");
            this.lblBezeichnung.Name = "lblBezeichnung";
            // 
            // cbBemerkung
            // 
            this.cbBemerkung.AccessibleDescription = null;
            this.cbBemerkung.AccessibleName = null;
            resources.ApplyResources(this.cbBemerkung, "cbBemerkung");
            this.cbBemerkung.BackgroundImage = null;
            this.cbBemerkung.Font = null;
            this.cbBemerkung.Name = "cbBemerkung";
            this.cbBemerkung.UseVisualStyleBackColor = true;
            this.cbBemerkung.CheckedChanged += new System.EventHandler(this.cbBemerkung_CheckedChanged);
            // 
            // rbOK
            // 
            this.rbOK.AccessibleDescription = null;
            this.rbOK.AccessibleName = null;
            resources.ApplyResources(this.rbOK, "rbOK");
            this.rbOK.BackgroundImage = null;
            this.rbOK.Font = null;
            this.rbOK.Name = "rbOK";
            this.rbOK.TabStop = true;
            this.rbOK.UseVisualStyleBackColor = true;
            this.rbOK.CheckedChanged += new System.EventHandler(this.rbOK_CheckedChanged);
            // 
            // rbNichtOK
            // 
            this.rbNichtOK.AccessibleDescription = null;
            this.rbNichtOK.AccessibleName = null;
            resources.ApplyResources(this.rbNichtOK, "rbNichtOK");
            this.rbNichtOK.BackgroundImage = null;
            this.rbNichtOK.Font = null;
            this.rbNichtOK.Name = "rbNichtOK";
            this.rbNichtOK.TabStop = true;
            this.rbNichtOK.UseVisualStyleBackColor = true;
            this.rbNichtOK.CheckedChanged += new System.EventHandler(this.rbOK_CheckedChanged);
            // 
            // pnlMain
            // 
            this.pnlMain.AccessibleDescription = null;
            this.pnlMain.AccessibleName = null;
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.BackgroundImage = null;
            this.pnlMain.Controls.Add(this.txtAnmerkungen);
            this.pnlMain.Controls.Add(this.pnlErgebnis);
            this.pnlMain.Controls.Add(this.pnlSplitter);
            this.pnlMain.Controls.Add(this.pnlTop);
            this.pnlMain.Font = null;
            this.pnlMain.Name = "pnlMain";
            // 
            // pnlErgebnis
            // 
            this.pnlErgebnis.AccessibleDescription = null;
            this.pnlErgebnis.AccessibleName = null;
            resources.ApplyResources(this.pnlErgebnis, "pnlErgebnis");
            this.pnlErgebnis.BackgroundImage = null;
            this.pnlErgebnis.Controls.Add(this.panel2);
            this.pnlErgebnis.Controls.Add(this.rbOK);
            this.pnlErgebnis.Controls.Add(this.rbNichtOK);
            this.pnlErgebnis.Controls.Add(this.btnReset);
            this.pnlErgebnis.Font = null;
            this.pnlErgebnis.Name = "pnlErgebnis";
            // 
            // panel2
            // 
            this.panel2.AccessibleDescription = null;
            this.panel2.AccessibleName = null;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BackgroundImage = null;
            this.panel2.Controls.Add(this.cbBemerkung);
            this.panel2.Controls.Add(this.cbEinsatzrelevant);
            this.panel2.Controls.Add(this.cb_organisatorisch);
            this.panel2.Controls.Add(this.cb_baulich);
            this.panel2.Font = null;
            this.panel2.Name = "panel2";
            // 
            // cbEinsatzrelevant
            // 
            this.cbEinsatzrelevant.AccessibleDescription = null;
            this.cbEinsatzrelevant.AccessibleName = null;
            resources.ApplyResources(this.cbEinsatzrelevant, "cbEinsatzrelevant");
            this.cbEinsatzrelevant.BackgroundImage = null;
            this.cbEinsatzrelevant.Font = null;
            this.cbEinsatzrelevant.Name = "cbEinsatzrelevant";
            this.cbEinsatzrelevant.UseVisualStyleBackColor = true;
            // 
            // cb_organisatorisch
            // 
            this.cb_organisatorisch.AccessibleDescription = null;
            this.cb_organisatorisch.AccessibleName = null;
            resources.ApplyResources(this.cb_organisatorisch, "cb_organisatorisch");
            this.cb_organisatorisch.BackgroundImage = null;
            this.cb_organisatorisch.Font = null;
            this.cb_organisatorisch.Name = "cb_organisatorisch";
            this.cb_organisatorisch.UseVisualStyleBackColor = true;
            // 
            // cb_baulich
            // 
            this.cb_baulich.AccessibleDescription = null;
            this.cb_baulich.AccessibleName = null;
            resources.ApplyResources(this.cb_baulich, "cb_baulich");
            this.cb_baulich.BackgroundImage = null;
            this.cb_baulich.Font = null;
            this.cb_baulich.Name = "cb_baulich";
            this.cb_baulich.UseVisualStyleBackColor = true;
            // 
            // btnReset
            // 
            this.btnReset.AccessibleDescription = null;
            this.btnReset.AccessibleName = null;
            resources.ApplyResources(this.btnReset, "btnReset");
            this.btnReset.BackgroundImage = null;
            this.btnReset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReset.Font = null;
            this.btnReset.Image = global::ZenraVo.Properties.Resources.Edit_UndoHS;
            this.btnReset.ImageLocation = null;
            this.btnReset.Name = "btnReset";
            this.btnReset.TabStop = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // pnlSplitter
            // 
            this.pnlSplitter.AccessibleDescription = null;
            this.pnlSplitter.AccessibleName = null;
            resources.ApplyResources(this.pnlSplitter, "pnlSplitter");
            this.pnlSplitter.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlSplitter.BackgroundImage = null;
            this.pnlSplitter.Font = null;
            this.pnlSplitter.Name = "pnlSplitter";
            // 
            // pnlTop
            // 
            this.pnlTop.AccessibleDescription = null;
            this.pnlTop.AccessibleName = null;
            resources.ApplyResources(this.pnlTop, "pnlTop");
            this.pnlTop.BackgroundImage = null;
            this.pnlTop.Controls.Add(this.lblAnweisung);
            this.pnlTop.Controls.Add(this.lblBezeichnung);
            this.pnlTop.Controls.Add(this.panel1);
            this.pnlTop.Font = null;
            this.pnlTop.Name = "pnlTop";
            // 
            // lblAnweisung
            // 
            this.lblAnweisung.AccessibleDescription = null;
            this.lblAnweisung.AccessibleName = null;
            resources.ApplyResources(this.lblAnweisung, "lblAnweisung");
            this.lblAnweisung.AutoEllipsis = true;
            this.lblAnweisung.MaximumSize = new System.Drawing.Size(560, 0);
            this.lblAnweisung.MinimumSize = new System.Drawing.Size(560, 0);
            this.lblAnweisung.Name = "lblAnweisung";
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.btnEdit);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleDescription = null;
            this.btnEdit.AccessibleName = null;
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.BackgroundImage = null;
            this.btnEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEdit.Font = null;
            this.btnEdit.Image = global::ZenraVo.Properties.Resources.GlobalEdit;
            this.btnEdit.ImageLocation = null;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.TabStop = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // BrandschauText2
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = null;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlMain);
            this.Font = null;
            this.MinimumSize = new System.Drawing.Size(600, 2);
            this.Name = "BrandschauText2";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PruefungsSchritt_Paint);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.pnlErgebnis.ResumeLayout(false);
            this.pnlErgebnis.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnReset)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnEdit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtAnmerkungen;
        private System.Windows.Forms.Label lblBezeichnung;
        private System.Windows.Forms.CheckBox cbBemerkung;
        private System.Windows.Forms.RadioButton rbOK;
        private System.Windows.Forms.RadioButton rbNichtOK;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Label lblAnweisung;
        private System.Windows.Forms.Panel pnlErgebnis;
        private System.Windows.Forms.Panel pnlSplitter;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.PictureBox btnEdit;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox btnReset;
        private System.Windows.Forms.CheckBox cb_baulich;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox cbEinsatzrelevant;
        private System.Windows.Forms.CheckBox cb_organisatorisch;
    }
}
