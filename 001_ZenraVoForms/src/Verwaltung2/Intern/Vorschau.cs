/*
 * A window that shows one image, passed to the constructor, centred at its original size in a
 * picture box that fills the form.
 */
namespace ZenraVo.Forms.Verwaltung2.Intern
{
    public class Vorschau : System.Windows.Forms.Form
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// InitializeComponent creates pbVorschau, so the image can only be assigned after it runs.
        /// With CenterImage the image is not scaled, and any part larger than the window is
        /// clipped.
        /// </summary>
        public Vorschau(System.Drawing.Image bild)
        {
            InitializeComponent();
            pbVorschau.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            pbVorschau.Image = bild;
        }
        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.pbVorschau = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbVorschau)).BeginInit();
            this.SuspendLayout();
            // 
            // pbVorschau
            // 
            this.pbVorschau.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbVorschau.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbVorschau.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbVorschau.Location = new System.Drawing.Point(0, 0);
            this.pbVorschau.Name = "pbVorschau";
            this.pbVorschau.Size = new System.Drawing.Size(784, 561);
            this.pbVorschau.TabIndex = 0;
            this.pbVorschau.TabStop = false;
            // 
            // Vorschau
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.pbVorschau);
            this.Name = "Vorschau";
            this.Text = "Vorschau";
            ((System.ComponentModel.ISupportInitialize)(this.pbVorschau)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pbVorschau;
    }
}
