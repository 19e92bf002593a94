using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace LorvaRio.Controls
{
    /// <summary>
    /// Modal choice between issue and take-back. The caller reads the answer from DialogResult: Yes
    /// for Ausgabe, No for Rücknahme. The same dialog as 016 WeltaZo's (a plug-in this one cannot
    /// reference).
    /// </summary>
    public class MessageBoxAusgabeRuecknahme : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnAusgabe;
        private System.Windows.Forms.Button btnRuecknahme;

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public MessageBoxAusgabeRuecknahme()
        {
            //
            // Erforderlich für die Windows Form-Designerunterstützung
            //
            InitializeComponent();
        }


        private void btnAusgabe_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a form shown with ShowDialog, so no Close call is
            // needed.
            this.DialogResult = DialogResult.Yes;
        }

        private void btnRuecknahme_Click(object sender, EventArgs e)
        {
            // No here means take-back, not a refusal, and callers must not treat it as a cancel.
            this.DialogResult = DialogResult.No;
        }

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.btnAusgabe = new System.Windows.Forms.Button();
            this.btnRuecknahme = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(418, 45);
            this.label1.TabIndex = 0;
            this.label1.Text = "Für dieses Inventar kann sowohl eine Ausgabe als auch eine Rücknahme durchgeführt" +
                " werden. Bitte wählen Sie eine Option.";
            // 
            // btnAusgabe
            // 
            this.btnAusgabe.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.btnAusgabe.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAusgabe.Location = new System.Drawing.Point(15, 57);
            this.btnAusgabe.Name = "btnAusgabe";
            this.btnAusgabe.Size = new System.Drawing.Size(201, 74);
            this.btnAusgabe.TabIndex = 1;
            this.btnAusgabe.Text = "Ausgabe";
            this.btnAusgabe.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAusgabe.UseVisualStyleBackColor = true;
            this.btnAusgabe.Click += new System.EventHandler(this.btnAusgabe_Click);
            // 
            // btnRuecknahme
            // 
            this.btnRuecknahme.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.btnRuecknahme.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRuecknahme.Location = new System.Drawing.Point(229, 57);
            this.btnRuecknahme.Name = "btnRuecknahme";
            this.btnRuecknahme.Size = new System.Drawing.Size(201, 74);
            this.btnRuecknahme.TabIndex = 2;
            this.btnRuecknahme.Text = "Rücknahme";
            this.btnRuecknahme.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRuecknahme.UseVisualStyleBackColor = true;
            this.btnRuecknahme.Click += new System.EventHandler(this.btnRuecknahme_Click);
            // 
            // MessageBoxAusgabeRuecknahme
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 146);
            this.ControlBox = false;
            this.Controls.Add(this.btnRuecknahme);
            this.Controls.Add(this.btnAusgabe);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageBoxAusgabeRuecknahme";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ZenraVo Kleiderkammer";
            this.TopMost = true;
            this.ResumeLayout(false);

        }
        #endregion

    }
}
