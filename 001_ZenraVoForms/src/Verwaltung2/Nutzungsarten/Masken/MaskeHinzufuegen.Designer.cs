using ZenraVo.CTR.Sprache;

namespace ZenraVo.Forms.Verwaltung2.Nutzungsarten.Masken
{
    partial class MaskeHinzufuegen
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaskeHinzufuegen));
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.lvMasken = new System.Windows.Forms.ListView();
            this.MaskenName = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // lvMasken
            // 
            this.lvMasken.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.MaskenName});
            this.lvMasken.FullRowSelect = true;
            resources.ApplyResources(this.lvMasken, "lvMasken");
            this.lvMasken.Name = "lvMasken";
            this.lvMasken.UseCompatibleStateImageBehavior = false;
            this.lvMasken.View = System.Windows.Forms.View.Details;
            this.lvMasken.SelectedIndexChanged += new System.EventHandler(this.lvMasken_SelectedIndexChanged);
            // 
            // MaskenName
            // 
            resources.ApplyResources(this.MaskenName, "MaskenName");
            // 
            // MaskeHinzufuegen
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.lvMasken);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MaskeHinzufuegen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MaskeHinzufuegen_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ListView lvMasken;
        private System.Windows.Forms.ColumnHeader MaskenName;
    }
}
