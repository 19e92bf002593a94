namespace LanvaFen.Controls.Pruefung {
    partial class PruefungsSchrittGruppe {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose( bool disposing ) {
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( PruefungsSchrittGruppe ) );
            this.lblGruppenname = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblNorm = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblGruppenname
            // 
            resources.ApplyResources( this.lblGruppenname, "lblGruppenname" );
            this.lblGruppenname.Name = "lblGruppenname";
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources( this.flowLayoutPanel1, "flowLayoutPanel1" );
            this.flowLayoutPanel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.SystemColors.Control;
            this.pnlHeader.Controls.Add( this.lblNorm );
            this.pnlHeader.Controls.Add( this.label1 );
            this.pnlHeader.Controls.Add( this.lblGruppenname );
            resources.ApplyResources( this.pnlHeader, "pnlHeader" );
            this.pnlHeader.Name = "pnlHeader";
            // 
            // lblNorm
            // 
            resources.ApplyResources( this.lblNorm, "lblNorm" );
            this.lblNorm.Name = "lblNorm";
            // 
            // label1
            // 
            resources.ApplyResources( this.label1, "label1" );
            this.label1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Name = "label1";
            this.label1.Click += new System.EventHandler( this.label1_Click );
            // 
            // PruefungsSchrittGruppe
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources( this, "$this" );
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add( this.flowLayoutPanel1 );
            this.Controls.Add( this.pnlHeader );
            this.MinimumSize = new System.Drawing.Size( 610, 25 );
            this.Name = "PruefungsSchrittGruppe";
            this.pnlHeader.ResumeLayout( false );
            this.pnlHeader.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblGruppenname;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblNorm;
    }
}
