/*
 * Dialog for entering a note with a date. The date field is filled with the current time when the
 * form loads. The second constructor pre-fills the note text. OK copies the text and the date into
 * the public Notiz and Datum fields, which are not set otherwise, and closes with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ZenraVo.Forms.Objekt.Controls
{
    public class frmNeueNotiz : Form
    {
        #region Membervariablen

        public DateTime Datum;
        public string Notiz;
        private ZenraVo.CTR.HuDatenfeldDyn huDatenfeldDatum;
        private System.Windows.Forms.TextBox txtNotiz;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Konstruktoren

        public frmNeueNotiz()
        {
            InitializeComponent();
            GlobalData.Feldformat.Format(this);
        }

        public frmNeueNotiz(string Notiz)
        {
            InitializeComponent();
            GlobalData.Feldformat.Format(this);
            // Only the text is pre-filled here; the date is still replaced by the current time in
            // the Load handler.
            this.txtNotiz.Text = Notiz;
        }
        #endregion

        #region Tabellenmethoden

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Notiz = this.txtNotiz.Text;
            // The date field is not mandatory; if it is empty, Convert.ToDateTime returns
            // DateTime.MinValue.
            this.Datum = Convert.ToDateTime(this.huDatenfeldDatum.Wert);
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion

        private void frmNeueNotiz_Load(object sender, EventArgs e)
        {
            // Binding happens on Load rather than in the constructor, so the date reflects when
            // the dialog is shown.
            this.huDatenfeldDatum.bindControl(DateTime.Now);
        }
        
        #region Vom Windows Form-Designer generierter Code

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
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNeueNotiz));
          this.huDatenfeldDatum = new ZenraVo.CTR.HuDatenfeldDyn();
          this.txtNotiz = new System.Windows.Forms.TextBox();
          this.btnCancel = new System.Windows.Forms.Button();
          this.btnOK = new System.Windows.Forms.Button();
          this.SuspendLayout();
          // 
          // huDatenfeldDatum
          // 
          this.huDatenfeldDatum.Anzahl_Zeilen = 1;
          this.huDatenfeldDatum.AuswahlBoxSize = new System.Drawing.Size(0, 0);
          this.huDatenfeldDatum.AuswahlBoxSQL = null;
          this.huDatenfeldDatum.AuswahlBoxSQLSpalteID = null;
          this.huDatenfeldDatum.AuswahlBoxSQLSpaltenVisible = null;
          this.huDatenfeldDatum.AuswahlBoxSQLSpalteVALUE = null;
          this.huDatenfeldDatum.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Fest;
          this.huDatenfeldDatum.BackColor = System.Drawing.Color.WhiteSmoke;
          this.huDatenfeldDatum.Berechtigt = true;
          this.huDatenfeldDatum.Bezeichnung = "Datum";
          this.huDatenfeldDatum.ColorControl = System.Drawing.Color.WhiteSmoke;
          this.huDatenfeldDatum.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
          this.huDatenfeldDatum.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
          this.huDatenfeldDatum.DatenTyp = "DATETIME";
          this.huDatenfeldDatum.Default = null;
          this.huDatenfeldDatum.Editierbar = true;
          this.huDatenfeldDatum.FeldDefinitionID = 0;
          this.huDatenfeldDatum.Location = new System.Drawing.Point(12, 12);
          this.huDatenfeldDatum.Maskiert = false;
          this.huDatenfeldDatum.MaximaleBreite = false;
          this.huDatenfeldDatum.MaxLength = 100;
          this.huDatenfeldDatum.Name = "huDatenfeldDatum";
          this.huDatenfeldDatum.Pflichtfeld = false;
          this.huDatenfeldDatum.Regel = null;
          this.huDatenfeldDatum.RegelToolTip = null;
          this.huDatenfeldDatum.Sichtbar = true;
          this.huDatenfeldDatum.Size = new System.Drawing.Size(392, 24);
          this.huDatenfeldDatum.Spaltenname = "";
          this.huDatenfeldDatum.TabIndex = 0;
          this.huDatenfeldDatum.Wert = null;
          this.huDatenfeldDatum.WertID = null;
          // 
          // txtNotiz
          // 
          this.txtNotiz.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
          this.txtNotiz.Location = new System.Drawing.Point(12, 42);
          this.txtNotiz.Multiline = true;
          this.txtNotiz.Name = "txtNotiz";
          this.txtNotiz.Size = new System.Drawing.Size(394, 172);
          this.txtNotiz.TabIndex = 1;
          // 
          // btnCancel
          // 
          this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
          this.btnCancel.Location = new System.Drawing.Point(330, 220);
          this.btnCancel.Name = "btnCancel";
          this.btnCancel.Size = new System.Drawing.Size(75, 23);
          this.btnCancel.TabIndex = 2;
          this.btnCancel.Text = "Abbrechen";
          this.btnCancel.UseVisualStyleBackColor = true;
          this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
          // 
          // btnOK
          // 
          this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
          this.btnOK.Location = new System.Drawing.Point(12, 220);
          this.btnOK.Name = "btnOK";
          this.btnOK.Size = new System.Drawing.Size(75, 23);
          this.btnOK.TabIndex = 3;
          this.btnOK.Text = "Hinzufügen";
          this.btnOK.UseVisualStyleBackColor = true;
          this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
          // 
          // frmNeueNotiz
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.BackColor = System.Drawing.Color.WhiteSmoke;
          this.ClientSize = new System.Drawing.Size(417, 255);
          this.Controls.Add(this.btnOK);
          this.Controls.Add(this.btnCancel);
          this.Controls.Add(this.txtNotiz);
          this.Controls.Add(this.huDatenfeldDatum);
          this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
          this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
          this.MaximizeBox = false;
          this.MinimizeBox = false;
          this.MinimumSize = new System.Drawing.Size(423, 274);
          this.Name = "frmNeueNotiz";
          this.ShowIcon = false;
          this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
          this.Text = "Neue Notiz";
          this.Load += new System.EventHandler(this.frmNeueNotiz_Load);
          this.ResumeLayout(false);
          this.PerformLayout();

        }

        #endregion

    }
}
