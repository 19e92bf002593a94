namespace RaldaTor {
    partial class frmMain {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.pnlTop = new System.Windows.Forms.Panel();
            this.gbEinstellungen = new System.Windows.Forms.GroupBox();
            this.ctrlEinstellungen1 = new RaldaTor.Controls.ctrlEinstellungen();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.schließenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.kleideranforderungDruckenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.TCKleiderkammer = new System.Windows.Forms.TabControl();
            this.tpAusgabeAnPerson = new System.Windows.Forms.TabPage();
            this.tpInventaruebersicht = new System.Windows.Forms.TabPage();
            this.toolBarFunktionen = new System.Windows.Forms.ToolStrip();
            this.tsbtnSchliessen = new System.Windows.Forms.ToolStripButton();
            this.pbInfoKleiderkammer = new System.Windows.Forms.PictureBox();
            this.pnlTop.SuspendLayout();
            this.gbEinstellungen.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.TCKleiderkammer.SuspendLayout();
            this.toolBarFunktionen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbInfoKleiderkammer)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.gbEinstellungen);
            resources.ApplyResources(this.pnlTop, "pnlTop");
            this.pnlTop.Name = "pnlTop";
            // 
            // gbEinstellungen
            // 
            this.gbEinstellungen.Controls.Add(this.ctrlEinstellungen1);
            resources.ApplyResources(this.gbEinstellungen, "gbEinstellungen");
            this.gbEinstellungen.Name = "gbEinstellungen";
            this.gbEinstellungen.TabStop = false;
            // 
            // ctrlEinstellungen1
            // 
            resources.ApplyResources(this.ctrlEinstellungen1, "ctrlEinstellungen1");
            this.ctrlEinstellungen1.Name = "ctrlEinstellungen1";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.schließenToolStripMenuItem,
            this.toolStripMenuItem1,
            this.kleideranforderungDruckenToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // schließenToolStripMenuItem
            // 
            this.schließenToolStripMenuItem.Name = "schließenToolStripMenuItem";
            resources.ApplyResources(this.schließenToolStripMenuItem, "schließenToolStripMenuItem");
            this.schließenToolStripMenuItem.Click += new System.EventHandler(this.schließenToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // kleideranforderungDruckenToolStripMenuItem
            // 
            this.kleideranforderungDruckenToolStripMenuItem.Image = global::RaldaTor.Properties.Resources.GlobalPrint;
            this.kleideranforderungDruckenToolStripMenuItem.Name = "kleideranforderungDruckenToolStripMenuItem";
            resources.ApplyResources(this.kleideranforderungDruckenToolStripMenuItem, "kleideranforderungDruckenToolStripMenuItem");
            this.kleideranforderungDruckenToolStripMenuItem.Click += new System.EventHandler(this.kleideranforderungDruckenToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // TCKleiderkammer
            // 
            this.TCKleiderkammer.Controls.Add(this.tpAusgabeAnPerson);
            this.TCKleiderkammer.Controls.Add(this.tpInventaruebersicht);
            resources.ApplyResources(this.TCKleiderkammer, "TCKleiderkammer");
            this.TCKleiderkammer.Name = "TCKleiderkammer";
            this.TCKleiderkammer.SelectedIndex = 0;
            // 
            // tpAusgabeAnPerson
            // 
            resources.ApplyResources(this.tpAusgabeAnPerson, "tpAusgabeAnPerson");
            this.tpAusgabeAnPerson.Name = "tpAusgabeAnPerson";
            this.tpAusgabeAnPerson.UseVisualStyleBackColor = true;
            // 
            // tpInventaruebersicht
            // 
            resources.ApplyResources(this.tpInventaruebersicht, "tpInventaruebersicht");
            this.tpInventaruebersicht.Name = "tpInventaruebersicht";
            this.tpInventaruebersicht.UseVisualStyleBackColor = true;
            // 
            // toolBarFunktionen
            // 
            this.toolBarFunktionen.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolBarFunktionen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSchliessen});
            resources.ApplyResources(this.toolBarFunktionen, "toolBarFunktionen");
            this.toolBarFunktionen.Name = "toolBarFunktionen";
            // 
            // tsbtnSchliessen
            // 
            this.tsbtnSchliessen.Image = global::RaldaTor.Properties.Resources.GlobalDelete;
            resources.ApplyResources(this.tsbtnSchliessen, "tsbtnSchliessen");
            this.tsbtnSchliessen.Name = "tsbtnSchliessen";
            this.tsbtnSchliessen.Click += new System.EventHandler(this.tsbtnSchliessen_Click);
            // 
            // pbInfoKleiderkammer
            // 
            resources.ApplyResources(this.pbInfoKleiderkammer, "pbInfoKleiderkammer");
            this.pbInfoKleiderkammer.Image = global::RaldaTor.Properties.Resources.help;
            this.pbInfoKleiderkammer.Name = "pbInfoKleiderkammer";
            this.pbInfoKleiderkammer.TabStop = false;
            this.pbInfoKleiderkammer.Click += new System.EventHandler(this.pbInfoKleiderkammer_Click);
            // 
            // frmMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.pbInfoKleiderkammer);
            this.Controls.Add(this.TCKleiderkammer);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.toolBarFunktionen);
            this.Name = "frmMain";
            this.TabPageContextMenuStrip = this.contextMenuStrip1;
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.pnlTop.ResumeLayout(false);
            this.gbEinstellungen.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.TCKleiderkammer.ResumeLayout(false);
            this.toolBarFunktionen.ResumeLayout(false);
            this.toolBarFunktionen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbInfoKleiderkammer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.GroupBox gbEinstellungen;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem schließenToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.TabControl TCKleiderkammer;
        private System.Windows.Forms.TabPage tpInventaruebersicht;
        private System.Windows.Forms.TabPage tpAusgabeAnPerson;
        private RaldaTor.Controls.ctrlEinstellungen ctrlEinstellungen1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem kleideranforderungDruckenToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolBarFunktionen;
        private System.Windows.Forms.ToolStripButton tsbtnSchliessen;
        private System.Windows.Forms.PictureBox pbInfoKleiderkammer;
    }
}
