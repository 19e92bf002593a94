namespace VellaRen.UserControls
{
    partial class ParameterChoice
    {
        private System.ComponentModel.IContainer components = null;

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
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.btnKostenstelle = new ZenraVo.CTR.HudSplitButton();
            this.btnStandort = new ZenraVo.CTR.HudSplitButton();
            this.btnAbteilung = new ZenraVo.CTR.HudSplitButton();
            this.lblStandort = new System.Windows.Forms.Label();
            this.lblKostenstelle = new System.Windows.Forms.Label();
            this.lblAbteilung = new System.Windows.Forms.Label();
            this.tableLayoutPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 3;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanelMain.Controls.Add(this.btnKostenstelle, 1, 1);
            this.tableLayoutPanelMain.Controls.Add(this.btnStandort, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.btnAbteilung, 2, 1);
            this.tableLayoutPanelMain.Controls.Add(this.lblStandort, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.lblKostenstelle, 1, 0);
            this.tableLayoutPanelMain.Controls.Add(this.lblAbteilung, 2, 0);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 2;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(420, 90);
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // btnKostenstelle
            // 
            this.btnKostenstelle.AutoSize = true;
            this.btnKostenstelle.Location = new System.Drawing.Point(143, 28);
            this.btnKostenstelle.Name = "btnKostenstelle";
            this.btnKostenstelle.Size = new System.Drawing.Size(134, 55);
            this.btnKostenstelle.TabIndex = 5;
            this.btnKostenstelle.Text = "Kostenstelle wählen";
            this.btnKostenstelle.UseVisualStyleBackColor = true;
            this.btnKostenstelle.Click += new System.EventHandler(this.btnKostenstelle_Click);
            // 
            // btnStandort
            // 
            this.btnStandort.AutoSize = true;
            this.btnStandort.Location = new System.Drawing.Point(3, 28);
            this.btnStandort.Name = "btnStandort";
            this.btnStandort.Size = new System.Drawing.Size(134, 55);
            this.btnStandort.TabIndex = 0;
            this.btnStandort.Text = "Standort wählen";
            this.btnStandort.UseVisualStyleBackColor = true;
            this.btnStandort.Click += new System.EventHandler(this.btnStandort_Click);
            // 
            // btnAbteilung
            // 
            this.btnAbteilung.AutoSize = true;
            this.btnAbteilung.Location = new System.Drawing.Point(283, 28);
            this.btnAbteilung.Name = "btnAbteilung";
            this.btnAbteilung.Size = new System.Drawing.Size(134, 55);
            this.btnAbteilung.TabIndex = 1;
            this.btnAbteilung.Text = "Abteilung wählen";
            this.btnAbteilung.UseVisualStyleBackColor = true;
            this.btnAbteilung.Click += new System.EventHandler(this.btnAbteilung_Click);
            // 
            // lblStandort
            // 
            this.lblStandort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStandort.AutoSize = true;
            this.lblStandort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStandort.Location = new System.Drawing.Point(3, 6);
            this.lblStandort.Name = "lblStandort";
            this.lblStandort.Size = new System.Drawing.Size(134, 13);
            this.lblStandort.TabIndex = 2;
            this.lblStandort.Text = "Standort";
            this.lblStandort.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblKostenstelle
            // 
            this.lblKostenstelle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblKostenstelle.AutoSize = true;
            this.lblKostenstelle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKostenstelle.Location = new System.Drawing.Point(143, 6);
            this.lblKostenstelle.Name = "lblKostenstelle";
            this.lblKostenstelle.Size = new System.Drawing.Size(134, 13);
            this.lblKostenstelle.TabIndex = 3;
            this.lblKostenstelle.Text = "Kostenstelle";
            this.lblKostenstelle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAbteilung
            // 
            this.lblAbteilung.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAbteilung.AutoSize = true;
            this.lblAbteilung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAbteilung.Location = new System.Drawing.Point(283, 6);
            this.lblAbteilung.Name = "lblAbteilung";
            this.lblAbteilung.Size = new System.Drawing.Size(134, 13);
            this.lblAbteilung.TabIndex = 4;
            this.lblAbteilung.Text = "Abteilung";
            this.lblAbteilung.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ParameterChoice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Name = "ParameterChoice";
            this.Size = new System.Drawing.Size(420, 90);
            this.Load += new System.EventHandler(this.ParameterChoice_Load);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private ZenraVo.CTR.HudSplitButton btnStandort;
        private ZenraVo.CTR.HudSplitButton btnKostenstelle;
        private ZenraVo.CTR.HudSplitButton btnAbteilung;
        private System.Windows.Forms.Label lblStandort;
        private System.Windows.Forms.Label lblKostenstelle;
        private System.Windows.Forms.Label lblAbteilung;
    }
}
