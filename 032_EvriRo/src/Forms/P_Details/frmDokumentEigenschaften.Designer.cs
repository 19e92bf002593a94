namespace EvriRo.Forms.P_Details
{
    partial class frmDokumentEigenschaften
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDokumentEigenschaften));
            this.butSpeichern = new System.Windows.Forms.Button();
            this.butAbbrechen = new System.Windows.Forms.Button();
            this.cbDokumentenart = new System.Windows.Forms.ComboBox();
            this.lblDokumentenart = new System.Windows.Forms.Label();
            this.lblBeschreibung = new System.Windows.Forms.Label();
            this.txtBeschreibung = new System.Windows.Forms.TextBox();
            this.backgroundWorkerImportPersonal = new System.ComponentModel.BackgroundWorker();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.rbDatenbank = new System.Windows.Forms.RadioButton();
            this.rbDateisystem = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // butSpeichern
            // 
            this.butSpeichern.Location = new System.Drawing.Point(11, 219);
            this.butSpeichern.Name = "butSpeichern";
            this.butSpeichern.Size = new System.Drawing.Size(75, 23);
            this.butSpeichern.TabIndex = 0;
            this.butSpeichern.Text = "Speichern";
            this.butSpeichern.UseVisualStyleBackColor = true;
            this.butSpeichern.Click += new System.EventHandler(this.butSpeichern_Click);
            // 
            // butAbbrechen
            // 
            this.butAbbrechen.Location = new System.Drawing.Point(245, 219);
            this.butAbbrechen.Name = "butAbbrechen";
            this.butAbbrechen.Size = new System.Drawing.Size(75, 23);
            this.butAbbrechen.TabIndex = 1;
            this.butAbbrechen.Text = "Abbrechen";
            this.butAbbrechen.UseVisualStyleBackColor = true;
            this.butAbbrechen.Click += new System.EventHandler(this.butAbbrechen_Click);
            // 
            // cbDokumentenart
            // 
            this.cbDokumentenart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDokumentenart.FormattingEnabled = true;
            this.cbDokumentenart.Location = new System.Drawing.Point(101, 6);
            this.cbDokumentenart.Name = "cbDokumentenart";
            this.cbDokumentenart.Size = new System.Drawing.Size(221, 21);
            this.cbDokumentenart.TabIndex = 2;
            // 
            // lblDokumentenart
            // 
            this.lblDokumentenart.AutoSize = true;
            this.lblDokumentenart.Location = new System.Drawing.Point(12, 9);
            this.lblDokumentenart.Name = "lblDokumentenart";
            this.lblDokumentenart.Size = new System.Drawing.Size(83, 13);
            this.lblDokumentenart.TabIndex = 3;
            this.lblDokumentenart.Text = "Dokumentenart:";
            // 
            // lblBeschreibung
            // 
            this.lblBeschreibung.AutoSize = true;
            this.lblBeschreibung.Location = new System.Drawing.Point(12, 36);
            this.lblBeschreibung.Name = "lblBeschreibung";
            this.lblBeschreibung.Size = new System.Drawing.Size(75, 13);
            this.lblBeschreibung.TabIndex = 4;
            this.lblBeschreibung.Text = "Beschreibung:";
            // 
            // txtBeschreibung
            // 
            this.txtBeschreibung.Location = new System.Drawing.Point(102, 33);
            this.txtBeschreibung.Name = "txtBeschreibung";
            this.txtBeschreibung.Size = new System.Drawing.Size(220, 20);
            this.txtBeschreibung.TabIndex = 5;
            // 
            // backgroundWorkerImportPersonal
            // 
            this.backgroundWorkerImportPersonal.WorkerReportsProgress = true;
            this.backgroundWorkerImportPersonal.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerImportPersonal_DoWork);
            this.backgroundWorkerImportPersonal.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerImportPersonal_RunWorkerCompleted);
            // 
            // notifyIcon
            // 
            this.notifyIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon.BalloonTipText = "Dokument wird importiert";
            this.notifyIcon.BalloonTipTitle = "Information:";
            this.notifyIcon.Text = "Dokument wird importiert";
            this.notifyIcon.Visible = true;
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.ForeColor = System.Drawing.Color.DimGray;
            this.label2.Location = new System.Drawing.Point(99, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(203, 61);
            this.label2.TabIndex = 11;
            // 
            // label3
            // 
            this.label3.AutoEllipsis = true;
            this.label3.ForeColor = System.Drawing.Color.DimGray;
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(117, 168);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(203, 61);
            this.label3.TabIndex = 16;
            this.label3.Text = "Die Datei wird in die Datenbank geschrieben. Somit kann mit der mobilen Version offline auf die Datei zugegriffen werden.";
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.ForeColor = System.Drawing.Color.DimGray;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(117, 84);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(203, 61);
            this.label1.TabIndex = 15;
            this.label1.Text = "Die Datei verbleibt im Dateisystem. Es wird nur der Verweis auf die Datei in der Datenbank hinterlegt. Der mobile Zugriff ist nicht möglich.";
            // 
            // rbDatenbank
            // 
            this.rbDatenbank.AutoSize = true;
            this.rbDatenbank.Checked = true;
            this.rbDatenbank.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbDatenbank.Location = new System.Drawing.Point(101, 148);
            this.rbDatenbank.Name = "rbDatenbank";
            this.rbDatenbank.Size = new System.Drawing.Size(106, 17);
            this.rbDatenbank.TabIndex = 14;
            this.rbDatenbank.TabStop = true;
            this.rbDatenbank.Text = "Datenbankimport";
            this.rbDatenbank.UseVisualStyleBackColor = true;
            // 
            // rbDateisystem
            // 
            this.rbDateisystem.AutoSize = true;
            this.rbDateisystem.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbDateisystem.Location = new System.Drawing.Point(101, 64);
            this.rbDateisystem.Name = "rbDateisystem";
            this.rbDateisystem.Size = new System.Drawing.Size(125, 17);
            this.rbDateisystem.TabIndex = 13;
            this.rbDateisystem.Text = "Verweis auf die Datei";
            this.rbDateisystem.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(12, 66);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Speichern als:";
            // 
            // frmDokumentEigenschaften
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(334, 254);
            this.Controls.Add(this.butAbbrechen);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rbDatenbank);
            this.Controls.Add(this.rbDateisystem);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtBeschreibung);
            this.Controls.Add(this.lblBeschreibung);
            this.Controls.Add(this.lblDokumentenart);
            this.Controls.Add(this.cbDokumentenart);
            this.Controls.Add(this.butSpeichern);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDokumentEigenschaften";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Eigenschaften";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button butSpeichern;
        private System.Windows.Forms.Button butAbbrechen;
        private System.Windows.Forms.ComboBox cbDokumentenart;
        private System.Windows.Forms.Label lblDokumentenart;
        private System.Windows.Forms.Label lblBeschreibung;
        private System.Windows.Forms.TextBox txtBeschreibung;
        private System.ComponentModel.BackgroundWorker backgroundWorkerImportPersonal;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rbDatenbank;
        private System.Windows.Forms.RadioButton rbDateisystem;
        private System.Windows.Forms.Label label4;
    }
}
