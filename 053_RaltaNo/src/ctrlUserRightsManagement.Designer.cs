namespace RaltaNo
{
    partial class ctrlUserRightsManagement
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.lblCaption = new System.Windows.Forms.Label();
            this.tbCtrlRechte = new System.Windows.Forms.TabControl();
            this.pnlRights = new System.Windows.Forms.Panel();
            this.pnlRights.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption.Location = new System.Drawing.Point(0, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.lblCaption.Size = new System.Drawing.Size(122, 37);
            this.lblCaption.TabIndex = 4;
            this.lblCaption.Text = "Definierte Rechte:";
            // 
            // tbCtrlRechte
            // 
            this.tbCtrlRechte.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCtrlRechte.Location = new System.Drawing.Point(0, 37);
            this.tbCtrlRechte.Name = "tbCtrlRechte";
            this.tbCtrlRechte.SelectedIndex = 0;
            this.tbCtrlRechte.Size = new System.Drawing.Size(504, 500);
            this.tbCtrlRechte.TabIndex = 20;
            this.tbCtrlRechte.SelectedIndexChanged += new System.EventHandler(this.tbCtrlRechte_SelectedIndexChanged);
            this.tbCtrlRechte.Selected += new System.Windows.Forms.TabControlEventHandler(this.tbCtrlRechte_Selected);
            // 
            // pnlRights
            // 
            this.pnlRights.Controls.Add(this.tbCtrlRechte);
            this.pnlRights.Controls.Add(this.lblCaption);
            this.pnlRights.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRights.Location = new System.Drawing.Point(0, 0);
            this.pnlRights.MinimumSize = new System.Drawing.Size(400, 200);
            this.pnlRights.Name = "pnlRights";
            this.pnlRights.Size = new System.Drawing.Size(504, 537);
            this.pnlRights.TabIndex = 22;
            // 
            // ctrlUserRightsManagement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlRights);
            this.Name = "ctrlUserRightsManagement";
            this.Size = new System.Drawing.Size(504, 537);
            this.pnlRights.ResumeLayout(false);
            this.pnlRights.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblCaption;
        protected System.Windows.Forms.TabControl tbCtrlRechte;
        private System.Windows.Forms.Panel pnlRights;
    }
}
