namespace LorvaRio.Controls
{
    partial class ctrlAusgabeAnPerson_Info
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlAusgabeAnPerson_Info));
            this.lblHeader = new System.Windows.Forms.Label();
            this.lblStep1_1 = new System.Windows.Forms.Label();
            this.lblStep1_2 = new System.Windows.Forms.Label();
            this.lblStep2_1 = new System.Windows.Forms.Label();
            this.lblStep2_2 = new System.Windows.Forms.Label();
            this.btnAusgabe = new System.Windows.Forms.Button();
            this.lblStep3_1 = new System.Windows.Forms.Label();
            this.pbStep3 = new System.Windows.Forms.PictureBox();
            this.pbStep2 = new System.Windows.Forms.PictureBox();
            this.pbStep1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbStep3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStep2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStep1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            resources.ApplyResources(this.lblHeader, "lblHeader");
            this.lblHeader.Name = "lblHeader";
            // 
            // lblStep1_1
            // 
            resources.ApplyResources(this.lblStep1_1, "lblStep1_1");
            this.lblStep1_1.Name = "lblStep1_1";
            // 
            // lblStep1_2
            // 
            resources.ApplyResources(this.lblStep1_2, "lblStep1_2");
            this.lblStep1_2.Name = "lblStep1_2";
            // 
            // lblStep2_1
            // 
            resources.ApplyResources(this.lblStep2_1, "lblStep2_1");
            this.lblStep2_1.Name = "lblStep2_1";
            // 
            // lblStep2_2
            // 
            this.lblStep2_2.AutoEllipsis = true;
            resources.ApplyResources(this.lblStep2_2, "lblStep2_2");
            this.lblStep2_2.Name = "lblStep2_2";
            // 
            // btnAusgabe
            // 
            this.btnAusgabe.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnAusgabe, "btnAusgabe");
            this.btnAusgabe.Name = "btnAusgabe";
            this.btnAusgabe.UseVisualStyleBackColor = true;
            this.btnAusgabe.Click += new System.EventHandler(this.btnAusgabe_Click);
            // 
            // lblStep3_1
            // 
            resources.ApplyResources(this.lblStep3_1, "lblStep3_1");
            this.lblStep3_1.Name = "lblStep3_1";
            // 
            // pbStep3
            // 
            this.pbStep3.Image = global::LorvaRio.Properties.Resources.weg;
            resources.ApplyResources(this.pbStep3, "pbStep3");
            this.pbStep3.Name = "pbStep3";
            this.pbStep3.TabStop = false;
            // 
            // pbStep2
            // 
            this.pbStep2.Image = global::LorvaRio.Properties.Resources.weg;
            resources.ApplyResources(this.pbStep2, "pbStep2");
            this.pbStep2.Name = "pbStep2";
            this.pbStep2.TabStop = false;
            // 
            // pbStep1
            // 
            this.pbStep1.Image = global::LorvaRio.Properties.Resources.weg;
            resources.ApplyResources(this.pbStep1, "pbStep1");
            this.pbStep1.Name = "pbStep1";
            this.pbStep1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // ctrlAusgabeAnPerson_Info
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblStep3_1);
            this.Controls.Add(this.btnAusgabe);
            this.Controls.Add(this.pbStep3);
            this.Controls.Add(this.pbStep2);
            this.Controls.Add(this.pbStep1);
            this.Controls.Add(this.lblStep2_2);
            this.Controls.Add(this.lblStep2_1);
            this.Controls.Add(this.lblStep1_2);
            this.Controls.Add(this.lblStep1_1);
            this.Controls.Add(this.lblHeader);
            this.Name = "ctrlAusgabeAnPerson_Info";
            ((System.ComponentModel.ISupportInitialize)(this.pbStep3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStep2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStep1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Label lblStep1_1;
        private System.Windows.Forms.Label lblStep1_2;
        private System.Windows.Forms.Label lblStep2_1;
        private System.Windows.Forms.Label lblStep2_2;
        private System.Windows.Forms.PictureBox pbStep1;
        private System.Windows.Forms.PictureBox pbStep2;
        private System.Windows.Forms.PictureBox pbStep3;
        private System.Windows.Forms.Button btnAusgabe;
        private System.Windows.Forms.Label lblStep3_1;
        private System.Windows.Forms.Label label1;
    }
}
