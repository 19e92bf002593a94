using System.Collections.Generic;
namespace LanvaFen.IMPORT.UserControll.Wizard
{
    partial class NeuMappingDef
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NeuMappingDef));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkHasHeader = new ZenraVo.CTR.Checkbox_Formated();
            this.label1 = new System.Windows.Forms.Label();
            this.txtAnotherTrenner = new System.Windows.Forms.TextBox();
            this.rdCommaTrenner = new System.Windows.Forms.RadioButton();
            this.rdSemicolonTrenner = new System.Windows.Forms.RadioButton();
            this.grdDateiInhaltTable = new ZenraVo.CTR.ElnoNoDataGridView();
            this.cmnuEigenschaftZuweisung = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.bereichAlsPrüfungMarkierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDateiInhaltTable)).BeginInit();
            this.cmnuEigenschaftZuweisung.SuspendLayout();
            this.SuspendLayout();
            // 
            // Banner
            // 
            resources.ApplyResources(this.Banner, "Banner");
            this.Banner.Subtitle = "Markieren Sie bitte die oberste/erste Prüfung und dann alle Eigenschaften";
            this.Banner.Title = "Mapping";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(89)))), ((int)(((byte)(155)))));
            this.groupBox1.Controls.Add(this.chkHasHeader);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtAnotherTrenner);
            this.groupBox1.Controls.Add(this.rdCommaTrenner);
            this.groupBox1.Controls.Add(this.rdSemicolonTrenner);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // chkHasHeader
            // 
            resources.ApplyResources(this.chkHasHeader, "chkHasHeader");
            this.chkHasHeader.BackColor = System.Drawing.Color.Transparent;
            this.chkHasHeader.ForeColor = System.Drawing.Color.White;
            this.chkHasHeader.Name = "chkHasHeader";
            this.chkHasHeader.UseVisualStyleBackColor = true;
            this.chkHasHeader.CheckedChanged += new System.EventHandler(this.chkHasHeader_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            // 
            // txtAnotherTrenner
            // 
            resources.ApplyResources(this.txtAnotherTrenner, "txtAnotherTrenner");
            this.txtAnotherTrenner.Name = "txtAnotherTrenner";
            this.txtAnotherTrenner.TextChanged += new System.EventHandler(this.txtAnotherTrenner_TextChanged);
            // 
            // rdCommaTrenner
            // 
            resources.ApplyResources(this.rdCommaTrenner, "rdCommaTrenner");
            this.rdCommaTrenner.ForeColor = System.Drawing.Color.White;
            this.rdCommaTrenner.Name = "rdCommaTrenner";
            this.rdCommaTrenner.TabStop = true;
            this.rdCommaTrenner.UseVisualStyleBackColor = true;
            this.rdCommaTrenner.CheckedChanged += new System.EventHandler(this.rdCommaTrenner_CheckedChanged);
            // 
            // rdSemicolonTrenner
            // 
            resources.ApplyResources(this.rdSemicolonTrenner, "rdSemicolonTrenner");
            this.rdSemicolonTrenner.ForeColor = System.Drawing.Color.White;
            this.rdSemicolonTrenner.Name = "rdSemicolonTrenner";
            this.rdSemicolonTrenner.TabStop = true;
            this.rdSemicolonTrenner.UseVisualStyleBackColor = true;
            this.rdSemicolonTrenner.CheckedChanged += new System.EventHandler(this.rdSemicolonTrenner_CheckedChanged);
            // 
            // grdDateiInhaltTable
            // 
            this.grdDateiInhaltTable.AllowUserToAddRows = false;
            this.grdDateiInhaltTable.AllowUserToDeleteRows = false;
            this.grdDateiInhaltTable.AllowUserToResizeRows = false;
            resources.ApplyResources(this.grdDateiInhaltTable, "grdDateiInhaltTable");
            this.grdDateiInhaltTable.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdDateiInhaltTable.BackgroundColor = System.Drawing.Color.White;
            this.grdDateiInhaltTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdDateiInhaltTable.ColumnHeadersVisible = false;
            this.grdDateiInhaltTable.ContextMenuStrip = this.cmnuEigenschaftZuweisung;
            this.grdDateiInhaltTable.Name = "grdDateiInhaltTable";
            this.grdDateiInhaltTable.ReadOnly = true;
            this.grdDateiInhaltTable.RowHeadersVisible = false;
            this.grdDateiInhaltTable.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdDateiInhaltTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            // 
            // cmnuEigenschaftZuweisung
            // 
            this.cmnuEigenschaftZuweisung.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bereichAlsPrüfungMarkierenToolStripMenuItem});
            this.cmnuEigenschaftZuweisung.Name = "cmnuEigenschaftZuweisung";
            this.cmnuEigenschaftZuweisung.ShowCheckMargin = true;
            this.cmnuEigenschaftZuweisung.ShowImageMargin = false;
            resources.ApplyResources(this.cmnuEigenschaftZuweisung, "cmnuEigenschaftZuweisung");
            // 
            // bereichAlsPrüfungMarkierenToolStripMenuItem
            // 
            this.bereichAlsPrüfungMarkierenToolStripMenuItem.Name = "bereichAlsPrüfungMarkierenToolStripMenuItem";
            resources.ApplyResources(this.bereichAlsPrüfungMarkierenToolStripMenuItem, "bereichAlsPrüfungMarkierenToolStripMenuItem");
            this.bereichAlsPrüfungMarkierenToolStripMenuItem.Click += new System.EventHandler(this.bereichAlsPrüfungMarkierenToolStripMenuItem_Click);
            // 
            // NeuMappingDef
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grdDateiInhaltTable);
            this.Name = "NeuMappingDef";
            this.WizardBack += new HuDIvWizard.WizardPageEventHandler(this.NeuMappingDef_WizardBack);
            this.WizardNext += new HuDIvWizard.WizardPageEventHandler(this.NeuMappingDef_WizardNext);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.NeuMappingDef_SetActive);
            this.Controls.SetChildIndex(this.grdDateiInhaltTable, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDateiInhaltTable)).EndInit();
            this.cmnuEigenschaftZuweisung.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox groupBox1;
        private ZenraVo.CTR.Checkbox_Formated chkHasHeader;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtAnotherTrenner;
        private System.Windows.Forms.RadioButton rdCommaTrenner;
        private System.Windows.Forms.RadioButton rdSemicolonTrenner;
        private ZenraVo.CTR.ElnoNoDataGridView grdDateiInhaltTable;
        private System.Windows.Forms.ContextMenuStrip cmnuEigenschaftZuweisung;
        private System.Windows.Forms.ToolStripMenuItem bereichAlsPrüfungMarkierenToolStripMenuItem;
    }
}
