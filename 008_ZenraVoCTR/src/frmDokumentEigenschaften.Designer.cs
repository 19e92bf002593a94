namespace ZenraVo.CTR {
    
    
    public partial class frmDokumentEigenschaften : System.Windows.Forms.Form {
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if ((disposing && (this.components != null))) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Windows Form Designer generated code
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDokumentEigenschaften));
            this.butSpeichern = new System.Windows.Forms.Button();
            this.butAbbrechen = new System.Windows.Forms.Button();
            this.cbDokumentenart = new System.Windows.Forms.ComboBox();
            this.lblDokumentenart = new System.Windows.Forms.Label();
            this.lblBeschreibung = new System.Windows.Forms.Label();
            this.txtBeschreibung = new System.Windows.Forms.TextBox();
            this.backgroundWorkerImportInventar = new System.ComponentModel.BackgroundWorker();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.rbDateisystem = new System.Windows.Forms.RadioButton();
            this.rbDatenbank = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbWarengruppenBezug = new System.Windows.Forms.CheckBox();
            this.btnclearWGSelection = new System.Windows.Forms.Button();
            this.dropDownTreeView1 = new QuaneVel.Component.DropDownTreeView();
            this.gbWarengruppenBezug = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cbWarengruppenVererbung = new System.Windows.Forms.CheckBox();
            this.lblWGAuswahl = new System.Windows.Forms.Label();
            this.gbWarengruppenBezug.SuspendLayout();
            this.SuspendLayout();
            // 
            // butSpeichern
            // 
            resources.ApplyResources(this.butSpeichern, "butSpeichern");
            this.butSpeichern.Name = "butSpeichern";
            this.butSpeichern.UseVisualStyleBackColor = true;
            this.butSpeichern.Click += new System.EventHandler(this.butSpeichern_Click);
            // 
            // butAbbrechen
            // 
            resources.ApplyResources(this.butAbbrechen, "butAbbrechen");
            this.butAbbrechen.Name = "butAbbrechen";
            this.butAbbrechen.UseVisualStyleBackColor = true;
            this.butAbbrechen.Click += new System.EventHandler(this.butAbbrechen_Click);
            // 
            // cbDokumentenart
            // 
            this.cbDokumentenart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDokumentenart.FormattingEnabled = true;
            resources.ApplyResources(this.cbDokumentenart, "cbDokumentenart");
            this.cbDokumentenart.Name = "cbDokumentenart";
            // 
            // lblDokumentenart
            // 
            resources.ApplyResources(this.lblDokumentenart, "lblDokumentenart");
            this.lblDokumentenart.Name = "lblDokumentenart";
            // 
            // lblBeschreibung
            // 
            resources.ApplyResources(this.lblBeschreibung, "lblBeschreibung");
            this.lblBeschreibung.Name = "lblBeschreibung";
            // 
            // txtBeschreibung
            // 
            resources.ApplyResources(this.txtBeschreibung, "txtBeschreibung");
            this.txtBeschreibung.Name = "txtBeschreibung";
            // 
            // backgroundWorkerImportInventar
            // 
            this.backgroundWorkerImportInventar.WorkerReportsProgress = true;
            this.backgroundWorkerImportInventar.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerImportInventar_DoWork);
            this.backgroundWorkerImportInventar.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerImportInventar_RunWorkerCompleted);
            // 
            // notifyIcon
            // 
            this.notifyIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            resources.ApplyResources(this.notifyIcon, "notifyIcon");
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // rbDateisystem
            // 
            resources.ApplyResources(this.rbDateisystem, "rbDateisystem");
            this.rbDateisystem.Name = "rbDateisystem";
            this.rbDateisystem.UseVisualStyleBackColor = true;
            // 
            // rbDatenbank
            // 
            resources.ApplyResources(this.rbDatenbank, "rbDatenbank");
            this.rbDatenbank.Checked = true;
            this.rbDatenbank.Name = "rbDatenbank";
            this.rbDatenbank.TabStop = true;
            this.rbDatenbank.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.ForeColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            this.label3.AutoEllipsis = true;
            this.label3.ForeColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cbWarengruppenBezug
            // 
            resources.ApplyResources(this.cbWarengruppenBezug, "cbWarengruppenBezug");
            this.cbWarengruppenBezug.Name = "cbWarengruppenBezug";
            this.cbWarengruppenBezug.UseVisualStyleBackColor = true;
            this.cbWarengruppenBezug.CheckedChanged += new System.EventHandler(this.cbWarengruppenBezug_CheckedChanged);
            // 
            // btnclearWGSelection
            // 
            resources.ApplyResources(this.btnclearWGSelection, "btnclearWGSelection");
            this.btnclearWGSelection.Name = "btnclearWGSelection";
            this.btnclearWGSelection.UseVisualStyleBackColor = true;
            this.btnclearWGSelection.Click += new System.EventHandler(this.btnclearWGSelection_Click);
            // 
            // dropDownTreeView1
            // 
            this.dropDownTreeView1.DropDownHeight = 200;
            this.dropDownTreeView1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.dropDownTreeView1, "dropDownTreeView1");
            this.dropDownTreeView1.FormattingEnabled = true;
            this.dropDownTreeView1.Name = "dropDownTreeView1";
            this.dropDownTreeView1.OnSelektionChanged += new QuaneVel.Component.DropDownTreeView.SelektionChanged(this.dropDownTreeView1_OnSelektionChanged);
            // 
            // gbWarengruppenBezug
            // 
            this.gbWarengruppenBezug.Controls.Add(this.label5);
            this.gbWarengruppenBezug.Controls.Add(this.label4);
            this.gbWarengruppenBezug.Controls.Add(this.cbWarengruppenVererbung);
            this.gbWarengruppenBezug.Controls.Add(this.lblWGAuswahl);
            this.gbWarengruppenBezug.Controls.Add(this.cbWarengruppenBezug);
            this.gbWarengruppenBezug.Controls.Add(this.dropDownTreeView1);
            this.gbWarengruppenBezug.Controls.Add(this.btnclearWGSelection);
            resources.ApplyResources(this.gbWarengruppenBezug, "gbWarengruppenBezug");
            this.gbWarengruppenBezug.Name = "gbWarengruppenBezug";
            this.gbWarengruppenBezug.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoEllipsis = true;
            this.label5.ForeColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // cbWarengruppenVererbung
            // 
            resources.ApplyResources(this.cbWarengruppenVererbung, "cbWarengruppenVererbung");
            this.cbWarengruppenVererbung.Name = "cbWarengruppenVererbung";
            this.cbWarengruppenVererbung.UseVisualStyleBackColor = true;
            // 
            // lblWGAuswahl
            // 
            resources.ApplyResources(this.lblWGAuswahl, "lblWGAuswahl");
            this.lblWGAuswahl.Name = "lblWGAuswahl";
            // 
            // frmDokumentEigenschaften
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.gbWarengruppenBezug);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.rbDatenbank);
            this.Controls.Add(this.rbDateisystem);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtBeschreibung);
            this.Controls.Add(this.lblBeschreibung);
            this.Controls.Add(this.lblDokumentenart);
            this.Controls.Add(this.cbDokumentenart);
            this.Controls.Add(this.butAbbrechen);
            this.Controls.Add(this.butSpeichern);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDokumentEigenschaften";
            this.gbWarengruppenBezug.ResumeLayout(false);
            this.gbWarengruppenBezug.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
        #endregion
        
        private System.Windows.Forms.Button butSpeichern;
        
        private System.Windows.Forms.Button butAbbrechen;
        
        private System.Windows.Forms.ComboBox cbDokumentenart;
        
        private System.Windows.Forms.Label lblDokumentenart;
        
        private System.Windows.Forms.Label lblBeschreibung;
        
        private System.Windows.Forms.TextBox txtBeschreibung;
        
        private System.ComponentModel.BackgroundWorker backgroundWorkerImportInventar;
        
        private System.Windows.Forms.NotifyIcon notifyIcon;
        
        private System.Windows.Forms.Label label1;
        
        private System.Windows.Forms.RadioButton rbDateisystem;
        
        private System.Windows.Forms.RadioButton rbDatenbank;
        
        private System.Windows.Forms.Label label2;
        
        private System.Windows.Forms.Label label3;
        
        private System.Windows.Forms.CheckBox cbWarengruppenBezug;
        
        private QuaneVel.Component.DropDownTreeView dropDownTreeView1;
        
        private System.Windows.Forms.Button btnclearWGSelection;
        
        private System.Windows.Forms.GroupBox gbWarengruppenBezug;

        private System.Windows.Forms.Label label5;

        private System.Windows.Forms.Label label4;

        private System.Windows.Forms.CheckBox cbWarengruppenVererbung;

        private System.Windows.Forms.Label lblWGAuswahl;
    }
}
