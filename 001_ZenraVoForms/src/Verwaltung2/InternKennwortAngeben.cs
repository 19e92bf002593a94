/*
 * Masked password prompt. Confirming with text that exactly matches a fixed string sets
 * DialogResult to OK, which closes the dialog when it is shown modally. Any other text is cleared
 * and the dialog stays open. Cancelling returns Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.CTR.Sprache;

namespace ZenraVo.Forms.Verwaltung2 {
  public class InternKennwortAngeben : Form {
    private Label label1;
    private TextBox txtKennwort;
    private Button btnWeiter;
    private Button btnAbbrechen;
    private Label label2;
    private PictureBox pictureBox3;
    private Panel pnlBackground;
    private GroupBox groupBox1;
    private Panel pnlFooter;
    private IContainer components = null;

    public InternKennwortAngeben() {
      InitializeComponent();
      // Runs after InitializeComponent so every control exists before its texts are translated.
      clsSprache.changeLanguage(this);
    }

    private void btnAbbrechen_Click(object sender, EventArgs e) {
      DialogResult = DialogResult.Cancel;
      Close();
    }

    private void btnWeiter_Click(object sender, EventArgs e) {
      string kennwort = this.txtKennwort.Text;
      // Case-sensitive ordinal comparison, so surrounding spaces or different letter case fail.
      if (kennwort.Equals("<INTERNAL_PASSWORD>")) {
        DialogResult = DialogResult.OK;
      } else {
        txtKennwort.Text = "";
      }
    }

    private void txtKennwort_KeyPress(object sender, KeyPressEventArgs e) {
      // '\r' is the character the Enter key produces.
      if (e.KeyChar == '\r') {
        btnWeiter_Click(this, new EventArgs());
      }
    }

    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      this.label1 = new Label();
      this.txtKennwort = new TextBox();
      this.btnWeiter = new Button();
      this.btnAbbrechen = new Button();
      this.label2 = new Label();
      this.pictureBox3 = new PictureBox();
      this.pnlBackground = new Panel();
      this.groupBox1 = new GroupBox();
      this.pnlFooter = new Panel();
      ((ISupportInitialize)this.pictureBox3).BeginInit();
      this.pnlBackground.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.pnlFooter.SuspendLayout();
      this.SuspendLayout();
      // label1
      this.label1.AutoSize = true;
      this.label1.ForeColor = Color.White;
      this.label1.Location = new Point(15, 22);
      this.label1.Name = "label1";
      this.label1.Size = new Size(55, 13);
      this.label1.TabIndex = 0;
      this.label1.Text = "Kennwort:";
      // txtKennwort
      this.txtKennwort.Location = new Point(76, 19);
      this.txtKennwort.Name = "txtKennwort";
      this.txtKennwort.PasswordChar = '*';
      this.txtKennwort.Size = new Size(203, 20);
      this.txtKennwort.TabIndex = 1;
      this.txtKennwort.KeyPress += new KeyPressEventHandler(this.txtKennwort_KeyPress);
      // btnWeiter
      this.btnWeiter.ForeColor = Color.Black;
      this.btnWeiter.Location = new Point(204, 43);
      this.btnWeiter.Name = "btnWeiter";
      this.btnWeiter.Size = new Size(75, 23);
      this.btnWeiter.TabIndex = 2;
      this.btnWeiter.Text = "Weiter";
      this.btnWeiter.UseVisualStyleBackColor = true;
      this.btnWeiter.Click += new EventHandler(this.btnWeiter_Click);
      // btnAbbrechen
      this.btnAbbrechen.DialogResult = DialogResult.Cancel;
      this.btnAbbrechen.ForeColor = Color.Black;
      this.btnAbbrechen.Location = new Point(123, 43);
      this.btnAbbrechen.Name = "btnAbbrechen";
      this.btnAbbrechen.Size = new Size(75, 23);
      this.btnAbbrechen.TabIndex = 3;
      this.btnAbbrechen.Text = "Abbrechen";
      this.btnAbbrechen.UseVisualStyleBackColor = true;
      this.btnAbbrechen.Click += new EventHandler(this.btnAbbrechen_Click);
      // label2
      this.label2.BackColor = Color.Transparent;
      this.label2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
      this.label2.ForeColor = Color.White;
      this.label2.Location = new Point(6, 0);
      this.label2.Name = "label2";
      this.label2.Size = new Size(289, 39);
      this.label2.TabIndex = 4;
      this.label2.Text = "Dieser Bereich ist für den internen Gebrauch der Nordwerk-Mitarbeiter bestimmt. Bitte Kennwort eingeben.";
      this.label2.TextAlign = ContentAlignment.MiddleLeft;
      // pictureBox3
      this.pictureBox3.BackColor = Color.Transparent;
      this.pictureBox3.Image = ZenraVo.Properties.Resources.zenrilix_w_w;
      this.pictureBox3.ImeMode = ImeMode.NoControl;
      this.pictureBox3.Location = new Point(24, 3);
      this.pictureBox3.Name = "pictureBox3";
      this.pictureBox3.Size = new Size(249, 26);
      this.pictureBox3.SizeMode = PictureBoxSizeMode.Zoom;
      this.pictureBox3.TabIndex = 15;
      this.pictureBox3.TabStop = false;
      // pnlBackground
      this.pnlBackground.BackColor = Color.Red;
      this.pnlBackground.Controls.Add(this.label2);
      this.pnlBackground.Dock = DockStyle.Top;
      this.pnlBackground.Location = new Point(0, 0);
      this.pnlBackground.Name = "pnlBackground";
      this.pnlBackground.Size = new Size(301, 42);
      this.pnlBackground.TabIndex = 16;
      // groupBox1
      this.groupBox1.BackColor = Color.Transparent;
      this.groupBox1.Controls.Add(this.txtKennwort);
      this.groupBox1.Controls.Add(this.label1);
      this.groupBox1.Controls.Add(this.btnWeiter);
      this.groupBox1.Controls.Add(this.btnAbbrechen);
      this.groupBox1.ForeColor = Color.White;
      this.groupBox1.Location = new Point(6, 48);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new Size(289, 72);
      this.groupBox1.TabIndex = 17;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Anmeldeinformationen";
      // pnlFooter
      this.pnlFooter.BackColor = Color.Red;
      this.pnlFooter.Controls.Add(this.pictureBox3);
      this.pnlFooter.Dock = DockStyle.Bottom;
      this.pnlFooter.Location = new Point(0, 126);
      this.pnlFooter.Name = "pnlFooter";
      this.pnlFooter.Size = new Size(301, 37);
      this.pnlFooter.TabIndex = 18;
      // InternKennwortAngeben
      this.AcceptButton = this.btnWeiter;
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackColor = Color.Red;
      this.CancelButton = this.btnAbbrechen;
      this.ClientSize = new Size(301, 163);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.pnlBackground);
      this.Controls.Add(this.pnlFooter);
      this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "InternKennwortAngeben";
      this.ShowIcon = false;
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "Kennwort eingeben";
      ((ISupportInitialize)this.pictureBox3).EndInit();
      this.pnlBackground.ResumeLayout(false);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.pnlFooter.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
