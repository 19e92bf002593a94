/*
 * Modal dialog for changing one text value. The constructor takes the current value, stores it in
 * Anlass and binds it into the input field. OK copies the field's text back into Anlass and closes
 * with DialogResult.OK. Cancel closes without touching Anlass, so the caller still sees the value
 * it passed in.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenraVo.Forms.Objekt.Controls
{
    public class frmAnlassAendern : Form
    {
        #region Membervariablen

        /// <summary>
        /// Serves as both input and result: the constructor sets it, and only btnOK_Click replaces
        /// it.
        /// </summary>
        public string Anlass = null;
        private ZenraVo.CTR.HuDatenfeldDyn huDatenfeldAnlass;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Konstruktoren

        public frmAnlassAendern(string pAnlass)
        {
            InitializeComponent();
            GlobalData.Feldformat.Format(this);
            this.Anlass = pAnlass;
            this.huDatenfeldAnlass.bindControl(this.Anlass);
            GlobalData.Feldformat.Format(this);
        }
        #endregion

        #region Tabellenmethoden

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The field's value is read only at this point, so edits reach Anlass only when the
            // dialog is confirmed.
            this.Anlass = this.huDatenfeldAnlass.Wert.ToString();
            this.DialogResult = DialogResult.OK;
        }

        private void huDatenfeldAnlass_HasChanged(object sender, EventArgs e)
        {
            // OK is usable only while the field passes its own validation and reports a change, so
            // an unchanged value cannot be confirmed.
            this.btnOK.Enabled = this.huDatenfeldAnlass.IstKorrekt && this.huDatenfeldAnlass.WurdeGeaendert;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAnlassAendern));
          this.huDatenfeldAnlass = new ZenraVo.CTR.HuDatenfeldDyn();
          this.btnOK = new System.Windows.Forms.Button();
          this.btnCancel = new System.Windows.Forms.Button();
          this.SuspendLayout();
          // 
          // huDatenfeldAnlass
          // 
          this.huDatenfeldAnlass.Anzahl_Zeilen = 1;
          this.huDatenfeldAnlass.AuswahlBoxSize = new System.Drawing.Size(0, 0);
          this.huDatenfeldAnlass.AuswahlBoxSQL = null;
          this.huDatenfeldAnlass.AuswahlBoxSQLSpalteID = null;
          this.huDatenfeldAnlass.AuswahlBoxSQLSpaltenVisible = null;
          this.huDatenfeldAnlass.AuswahlBoxSQLSpalteVALUE = null;
          this.huDatenfeldAnlass.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Fest;
          this.huDatenfeldAnlass.BackColor = System.Drawing.Color.WhiteSmoke;
          this.huDatenfeldAnlass.Berechtigt = true;
          resources.ApplyResources(this.huDatenfeldAnlass, "huDatenfeldAnlass");
          this.huDatenfeldAnlass.ColorControl = System.Drawing.Color.WhiteSmoke;
          this.huDatenfeldAnlass.ColorPflichtfeld1 = System.Drawing.Color.White;
          this.huDatenfeldAnlass.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
          this.huDatenfeldAnlass.DatenTyp = "VARCHAR";
          this.huDatenfeldAnlass.Default = null;
          this.huDatenfeldAnlass.Editierbar = true;
          this.huDatenfeldAnlass.FeldDefinitionID = 0;
          this.huDatenfeldAnlass.Maskiert = false;
          this.huDatenfeldAnlass.MaximaleBreite = false;
          this.huDatenfeldAnlass.MaxLength = 100;
          this.huDatenfeldAnlass.Name = "huDatenfeldAnlass";
          this.huDatenfeldAnlass.Pflichtfeld = true;
          this.huDatenfeldAnlass.Regel = null;
          this.huDatenfeldAnlass.RegelToolTip = null;
          this.huDatenfeldAnlass.Sichtbar = true;
          this.huDatenfeldAnlass.Spaltenname = "";
          this.huDatenfeldAnlass.Wert = null;
          this.huDatenfeldAnlass.WertID = null;
          this.huDatenfeldAnlass.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeldAnlass_HasChanged);
          // 
          // btnOK
          // 
          resources.ApplyResources(this.btnOK, "btnOK");
          this.btnOK.Name = "btnOK";
          this.btnOK.UseVisualStyleBackColor = true;
          this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
          // 
          // btnCancel
          // 
          resources.ApplyResources(this.btnCancel, "btnCancel");
          this.btnCancel.Name = "btnCancel";
          this.btnCancel.UseVisualStyleBackColor = true;
          this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
          // 
          // frmAnlassAendern
          // 
          resources.ApplyResources(this, "$this");
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.BackColor = System.Drawing.Color.WhiteSmoke;
          this.Controls.Add(this.btnCancel);
          this.Controls.Add(this.btnOK);
          this.Controls.Add(this.huDatenfeldAnlass);
          this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
          this.MaximizeBox = false;
          this.MinimizeBox = false;
          this.Name = "frmAnlassAendern";
          this.ShowIcon = false;
          this.ResumeLayout(false);
        }

        #endregion

    }

}
