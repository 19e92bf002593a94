namespace EvriRo.Forms.P_Details
{
    partial class PersonalFunktionen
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsbtn_Funktion_zuweisen = new System.Windows.Forms.ToolStripButton();
            this.tsbtnAendern = new System.Windows.Forms.ToolStripButton();
            this.tsbtn_entfernen = new System.Windows.Forms.ToolStripButton();
            this.lvFunktionen = new ZenraVo.CTR.ElnoNoListView();
            this.tsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsMain
            // 
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtn_Funktion_zuweisen,
            this.tsbtnAendern,
            this.tsbtn_entfernen});
            this.tsMain.Location = new System.Drawing.Point(0, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(942, 25);
            this.tsMain.TabIndex = 19;
            this.tsMain.Text = "toolStrip1";
            // 
            // tsbtn_Funktion_zuweisen
            // 
            this.tsbtn_Funktion_zuweisen.Image = global::EvriRo.Properties.Resources.add;
            this.tsbtn_Funktion_zuweisen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtn_Funktion_zuweisen.Name = "tsbtn_Funktion_zuweisen";
            this.tsbtn_Funktion_zuweisen.Size = new System.Drawing.Size(137, 22);
            this.tsbtn_Funktion_zuweisen.Text = "Funktion hinzufügen";
            this.tsbtn_Funktion_zuweisen.Click += new System.EventHandler(this.tsbtn_Funktion_zuweisen_Click);
            // 
            // tsbtnAendern
            // 
            this.tsbtnAendern.Enabled = false;
            this.tsbtnAendern.Image = global::EvriRo.Properties.Resources.edit;
            this.tsbtnAendern.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAendern.Name = "tsbtnAendern";
            this.tsbtnAendern.Size = new System.Drawing.Size(130, 22);
            this.tsbtnAendern.Text = "Funktion verändern";
            this.tsbtnAendern.Click += new System.EventHandler(this.tsbtnAendern_Click);
            // 
            // tsbtn_entfernen
            // 
            this.tsbtn_entfernen.Enabled = false;
            this.tsbtn_entfernen.Image = global::EvriRo.Properties.Resources.delete;
            this.tsbtn_entfernen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtn_entfernen.Name = "tsbtn_entfernen";
            this.tsbtn_entfernen.Size = new System.Drawing.Size(128, 22);
            this.tsbtn_entfernen.Text = "Funktion entfernen";
            this.tsbtn_entfernen.Click += new System.EventHandler(this.tsbtn_entfernen_Click);
            // 
            // lvFunktionen
            // 
            this.lvFunktionen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvFunktionen.FullRowSelect = true;
            this.lvFunktionen.Location = new System.Drawing.Point(0, 25);
            this.lvFunktionen.MultiSelect = false;
            this.lvFunktionen.Name = "lvFunktionen";
            this.lvFunktionen.OwnerDraw = true;
            this.lvFunktionen.Size = new System.Drawing.Size(942, 542);
            this.lvFunktionen.TabIndex = 20;
            this.lvFunktionen.UseCompatibleStateImageBehavior = false;
            this.lvFunktionen.View = System.Windows.Forms.View.Details;
            this.lvFunktionen.SelectedIndexChanged += new System.EventHandler(this.lvFunktionen_SelectedIndexChanged);
            // 
            // PersonalFunktionen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvFunktionen);
            this.Controls.Add(this.tsMain);
            this.Name = "PersonalFunktionen";
            this.Size = new System.Drawing.Size(942, 567);
            this.Load += new System.EventHandler(this.PersonalFunktionen_Load);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton tsbtn_Funktion_zuweisen;
        private System.Windows.Forms.ToolStripButton tsbtnAendern;
        private System.Windows.Forms.ToolStripButton tsbtn_entfernen;
        private ZenraVo.CTR.ElnoNoListView lvFunktionen;
    }
}
