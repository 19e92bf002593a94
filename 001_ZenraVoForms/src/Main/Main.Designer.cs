namespace ZenraVo.Forms.Main
{
    partial class Main
    {
        private System.ComponentModel.IContainer components = null;
        public WeifenLuo.WinFormsUI.Docking.DockPanel dockPanelMain;
        private System.Windows.Forms.MenuStrip msMain;
        private System.Windows.Forms.ToolStripMenuItem tsmiDatei;
        private System.Windows.Forms.ToolStripMenuItem tsmiStartseite;
        private System.Windows.Forms.ToolStripMenuItem tsmiAbmelden;
        private System.Windows.Forms.ToolStripMenuItem tsmiBenutzerWechsel;
        private System.Windows.Forms.ToolStripMenuItem tsmiBeenden;
        private System.Windows.Forms.ToolStripMenuItem tsmiModule;
        private System.Windows.Forms.ToolStripMenuItem tsmiInventar;
        private System.Windows.Forms.ToolStripMenuItem tsmiObjekte;
        private System.Windows.Forms.ToolStripMenuItem tsmiModulAuswaehlen;
        private System.Windows.Forms.ToolStripMenuItem tsmiWidgetAuswaehlen;
        private System.Windows.Forms.ToolStripMenuItem tsmiVerwaltung;
        private System.Windows.Forms.ToolStripMenuItem tsmiInfo;
        private System.Windows.Forms.Timer tmAutoLogout;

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
            this.components = new System.ComponentModel.Container();
            this.dockPanelMain = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.msMain = new System.Windows.Forms.MenuStrip();
            this.tsmiDatei = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStartseite = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAbmelden = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBenutzerWechsel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBeenden = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiModule = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiInventar = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiObjekte = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiModulAuswaehlen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWidgetAuswaehlen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiVerwaltung = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.tmAutoLogout = new System.Windows.Forms.Timer(this.components);
            this.msMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // dockPanelMain
            // 
            this.dockPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanelMain.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingWindow;
            this.dockPanelMain.Name = "dockPanelMain";
            this.dockPanelMain.Theme = new WeifenLuo.WinFormsUI.Docking.PlainTheme();
            // 
            // msMain
            // 
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDatei,
            this.tsmiModule,
            this.tsmiVerwaltung,
            this.tsmiInfo});
            this.msMain.Name = "msMain";
            // 
            // tsmiDatei
            // 
            this.tsmiDatei.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiStartseite,
            this.tsmiAbmelden,
            this.tsmiBenutzerWechsel,
            this.tsmiBeenden});
            this.tsmiDatei.Name = "tsmiDatei";
            this.tsmiDatei.Text = "Datei";
            this.tsmiStartseite.Name = "tsmiStartseite";
            this.tsmiStartseite.Text = "Startseite";
            this.tsmiStartseite.Click += new System.EventHandler(this.tsmiStartseite_Click);
            this.tsmiAbmelden.Name = "tsmiAbmelden";
            this.tsmiAbmelden.Text = "Abmelden";
            this.tsmiAbmelden.Click += new System.EventHandler(this.tsmiAbmelden_Click);
            this.tsmiBenutzerWechsel.Name = "tsmiBenutzerWechsel";
            this.tsmiBenutzerWechsel.Text = "Benutzer wechseln";
            this.tsmiBenutzerWechsel.Click += new System.EventHandler(this.tsmiBenutzerWechsel_Click);
            this.tsmiBeenden.Name = "tsmiBeenden";
            this.tsmiBeenden.Text = "Beenden";
            this.tsmiBeenden.Click += new System.EventHandler(this.tsmiBeenden_Click);
            // 
            // tsmiModule
            // 
            this.tsmiModule.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiInventar,
            this.tsmiObjekte,
            this.tsmiModulAuswaehlen,
            this.tsmiWidgetAuswaehlen});
            this.tsmiModule.Name = "tsmiModule";
            this.tsmiModule.Text = "Module";
            this.tsmiInventar.Name = "tsmiInventar";
            this.tsmiInventar.Text = "Inventar";
            this.tsmiInventar.Click += new System.EventHandler(this.tsmiInventar_Click);
            this.tsmiObjekte.Name = "tsmiObjekte";
            this.tsmiObjekte.Text = "Objekte";
            this.tsmiObjekte.Click += new System.EventHandler(this.tsmiObjekte_Click);
            this.tsmiModulAuswaehlen.Name = "tsmiModulAuswaehlen";
            this.tsmiModulAuswaehlen.Text = "Modul auswählen...";
            this.tsmiModulAuswaehlen.Click += new System.EventHandler(this.tsmiModulAuswaehlen_Click);
            this.tsmiWidgetAuswaehlen.Name = "tsmiWidgetAuswaehlen";
            this.tsmiWidgetAuswaehlen.Text = "Widget auswählen...";
            this.tsmiWidgetAuswaehlen.Click += new System.EventHandler(this.tsmiWidgetAuswaehlen_Click);
            // 
            // tsmiVerwaltung
            // 
            this.tsmiVerwaltung.Name = "tsmiVerwaltung";
            this.tsmiVerwaltung.Text = "Verwaltung";
            this.tsmiVerwaltung.Click += new System.EventHandler(this.tsmiVerwaltung_Click);
            // 
            // tsmiInfo
            // 
            this.tsmiInfo.Name = "tsmiInfo";
            this.tsmiInfo.Text = "Info";
            this.tsmiInfo.Click += new System.EventHandler(this.tsmiInfo_Click);
            // 
            // tmAutoLogout
            // 
            this.tmAutoLogout.Interval = 60000;
            this.tmAutoLogout.Tick += new System.EventHandler(this.tmAutoLogout_Tick);
            // 
            // Main
            // 
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.dockPanelMain);
            this.Controls.Add(this.msMain);
            this.MainMenuStrip = this.msMain;
            this.Name = "Main";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Main_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Main_FormClosed);
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
