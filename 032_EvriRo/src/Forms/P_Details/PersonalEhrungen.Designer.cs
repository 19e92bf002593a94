namespace EvriRo.Forms.P_Details
{
    partial class PersonalEhrungen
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
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsbtn_Ehrung_zuweisen = new System.Windows.Forms.ToolStripButton();
            this.tsbtnAendern = new System.Windows.Forms.ToolStripButton();
            this.tsbtn_entfernen = new System.Windows.Forms.ToolStripButton();
            this.lvEhrungen = new ZenraVo.CTR.ElnoNoListView();
            this.tsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsMain
            // 
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtn_Ehrung_zuweisen,
            this.tsbtnAendern,
            this.tsbtn_entfernen});
            this.tsMain.Location = new System.Drawing.Point(0, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(1054, 25);
            this.tsMain.TabIndex = 18;
            this.tsMain.Text = "toolStrip1";
            // 
            // tsbtn_Ehrung_zuweisen
            // 
            this.tsbtn_Ehrung_zuweisen.Image = global::EvriRo.Properties.Resources.add;
            this.tsbtn_Ehrung_zuweisen.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtn_Ehrung_zuweisen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtn_Ehrung_zuweisen.Name = "tsbtn_Ehrung_zuweisen";
            this.tsbtn_Ehrung_zuweisen.Size = new System.Drawing.Size(128, 22);
            this.tsbtn_Ehrung_zuweisen.Text = "Ehrung hinzufügen";
            this.tsbtn_Ehrung_zuweisen.Click += new System.EventHandler(this.tsbtn_Ehrung_zuweisen_Click);
            // 
            // tsbtnAendern
            // 
            this.tsbtnAendern.Enabled = false;
            this.tsbtnAendern.Image = global::EvriRo.Properties.Resources.edit;
            this.tsbtnAendern.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAendern.Name = "tsbtnAendern";
            this.tsbtnAendern.Size = new System.Drawing.Size(129, 28);
            this.tsbtnAendern.Text = "Ehrung verändern";
            this.tsbtnAendern.Click += new System.EventHandler(this.tsbtnAendern_Click);
            // 
            // tsbtn_entfernen
            // 
            this.tsbtn_entfernen.Enabled = false;
            this.tsbtn_entfernen.Image = global::EvriRo.Properties.Resources.delete;
            this.tsbtn_entfernen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtn_entfernen.Name = "tsbtn_entfernen";
            this.tsbtn_entfernen.Size = new System.Drawing.Size(127, 28);
            this.tsbtn_entfernen.Text = "Ehrung entfernen";
            this.tsbtn_entfernen.Click += new System.EventHandler(this.tsbtn_entfernen_Click);
            // 
            // lvEhrungen
            // 
            this.lvEhrungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvEhrungen.FullRowSelect = true;
            this.lvEhrungen.Location = new System.Drawing.Point(0, 25);
            this.lvEhrungen.MultiSelect = false;
            this.lvEhrungen.Name = "lvEhrungen";
            this.lvEhrungen.OwnerDraw = true;
            this.lvEhrungen.Size = new System.Drawing.Size(1054, 554);
            this.lvEhrungen.TabIndex = 19;
            this.lvEhrungen.UseCompatibleStateImageBehavior = false;
            this.lvEhrungen.View = System.Windows.Forms.View.Details;
            this.lvEhrungen.SelectedIndexChanged += new System.EventHandler(this.lvEhrungen_SelectedIndexChanged);
            // 
            // PersonalEhrungen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvEhrungen);
            this.Controls.Add(this.tsMain);
            this.Name = "PersonalEhrungen";
            this.Size = new System.Drawing.Size(1054, 579);
            this.Load += new System.EventHandler(this.PersonalEhrungen_Load);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton tsbtn_Ehrung_zuweisen;
        private System.Windows.Forms.ToolStripButton tsbtnAendern;
        private System.Windows.Forms.ToolStripButton tsbtn_entfernen;
        private ZenraVo.CTR.ElnoNoListView lvEhrungen;
    }
}
