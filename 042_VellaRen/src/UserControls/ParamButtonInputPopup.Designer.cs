namespace VellaRen.UserControls
{
    partial class ParamButtonInputPopup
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
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblBezeichnung = new System.Windows.Forms.Label();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.panelMain = new System.Windows.Forms.Panel();
            this.huDatenfeldDyn = new ZenraVo.CTR.HuDatenfeldDyn();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(0, 89, 155);
            this.pnlTop.Controls.Add(this.lblBezeichnung);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(443, 38);
            this.pnlTop.TabIndex = 0;
            // 
            // lblBezeichnung
            // 
            this.lblBezeichnung.AutoSize = true;
            this.lblBezeichnung.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBezeichnung.ForeColor = System.Drawing.Color.White;
            this.lblBezeichnung.Location = new System.Drawing.Point(12, 9);
            this.lblBezeichnung.Name = "lblBezeichnung";
            this.lblBezeichnung.Size = new System.Drawing.Size(79, 15);
            this.lblBezeichnung.TabIndex = 0;
            this.lblBezeichnung.Text = "Bezeichnung";
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.SystemColors.Control;
            this.pnlBottom.Controls.Add(this.btnOK);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 162);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(443, 35);
            this.pnlBottom.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(3, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.White;
            this.panelMain.Controls.Add(this.huDatenfeldDyn);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 38);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(443, 124);
            this.panelMain.TabIndex = 4;
            // 
            // huDatenfeldDyn
            // 
            this.huDatenfeldDyn.Anzahl_Zeilen = 1;
            this.huDatenfeldDyn.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.huDatenfeldDyn.AuswahlBoxSQL = null;
            this.huDatenfeldDyn.AuswahlBoxSQLSpalteID = null;
            this.huDatenfeldDyn.AuswahlBoxSQLSpaltenVisible = null;
            this.huDatenfeldDyn.AuswahlBoxSQLSpalteVALUE = null;
            this.huDatenfeldDyn.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.huDatenfeldDyn.Berechtigt = true;
            this.huDatenfeldDyn.Bezeichnung = "HuDatenfeldDyn";
            this.huDatenfeldDyn.ColorControl = System.Drawing.Color.Black;
            this.huDatenfeldDyn.ColorPflichtfeld1 = System.Drawing.SystemColors.Control;
            this.huDatenfeldDyn.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.huDatenfeldDyn.DatenTyp = "VARCHAR";
            this.huDatenfeldDyn.Default = null;
            this.huDatenfeldDyn.Editierbar = true;
            this.huDatenfeldDyn.FeldDefinitionID = 0;
            this.huDatenfeldDyn.Location = new System.Drawing.Point(24, 27);
            this.huDatenfeldDyn.Maskiert = false;
            this.huDatenfeldDyn.MaximaleBreite = false;
            this.huDatenfeldDyn.MaxLength = 450;
            this.huDatenfeldDyn.Name = "huDatenfeldDyn";
            this.huDatenfeldDyn.Pflichtfeld = false;
            this.huDatenfeldDyn.Regel = null;
            this.huDatenfeldDyn.RegelToolTip = null;
            this.huDatenfeldDyn.Sichtbar = true;
            this.huDatenfeldDyn.Size = new System.Drawing.Size(392, 24);
            this.huDatenfeldDyn.Spaltenname = "";
            this.huDatenfeldDyn.TabIndex = 1;
            this.huDatenfeldDyn.Wert = null;
            this.huDatenfeldDyn.WertID = null;
            this.huDatenfeldDyn.Enterpressed += new ZenraVo.CTR.HuDatenfeldDyn.EnterPressed(this.huDatenfeldDyn_Enterpressed);
            // 
            // ParamButtonInputPopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(443, 197);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(275, 233);
            this.Name = "ParamButtonInputPopup";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Wert eingeben";
            this.Load += new System.EventHandler(this.ParamButtonInputPopup_Load);
            this.Shown += new System.EventHandler(this.ParamButtonInputPopup_Shown);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lblBezeichnung;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Panel panelMain;
        private ZenraVo.CTR.HuDatenfeldDyn huDatenfeldDyn;
    }
}
