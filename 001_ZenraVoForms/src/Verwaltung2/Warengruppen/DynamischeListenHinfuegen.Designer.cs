namespace ZenraVo.Forms.Verwaltung2.Warengruppen
{
    partial class DynamischeListenHinfuegen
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DynamischeListenHinfuegen));
            this.lvDynamischeListen = new System.Windows.Forms.ListView();
            this.MaskenName = new System.Windows.Forms.ColumnHeader();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.btnHinzufuegen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvDynamischeListen
            // 
            this.lvDynamischeListen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.MaskenName});
            this.lvDynamischeListen.FullRowSelect = true;
            resources.ApplyResources(this.lvDynamischeListen, "lvDynamischeListen");
            this.lvDynamischeListen.Name = "lvDynamischeListen";
            this.lvDynamischeListen.UseCompatibleStateImageBehavior = false;
            this.lvDynamischeListen.View = System.Windows.Forms.View.Details;
            // 
            // MaskenName
            // 
            resources.ApplyResources(this.MaskenName, "MaskenName");
            // 
            // btnAbbrechen
            // 
            resources.ApplyResources(this.btnAbbrechen, "btnAbbrechen");
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // btnHinzufuegen
            // 
            resources.ApplyResources(this.btnHinzufuegen, "btnHinzufuegen");
            this.btnHinzufuegen.Name = "btnHinzufuegen";
            this.btnHinzufuegen.UseVisualStyleBackColor = true;
            this.btnHinzufuegen.Click += new System.EventHandler(this.btnHinzufuegen_Click);
            // 
            // DynamischeListenHinfuegen
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.lvDynamischeListen);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnHinzufuegen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DynamischeListenHinfuegen";
            this.ShowIcon = false;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView lvDynamischeListen;
        private System.Windows.Forms.ColumnHeader MaskenName;
        private System.Windows.Forms.Button btnAbbrechen;
        private System.Windows.Forms.Button btnHinzufuegen;
    }
}
