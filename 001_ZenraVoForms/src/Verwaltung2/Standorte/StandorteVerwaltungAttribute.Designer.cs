namespace ZenraVo.Forms.Verwaltung2.Standorte
{
    partial class StandorteVerwaltungAttribute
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StandorteVerwaltungAttribute));
            this.miroVex1 = new ZenraVo.CTR.MiroVex();
            ((System.ComponentModel.ISupportInitialize)(this.miroVex1)).BeginInit();
            this.SuspendLayout();
            // 
            // miroVex1
            // 
            this.miroVex1.AllowDrop = true;
            this.miroVex1.AutoFitColumns = true;
            this.miroVex1.ClipboardInsertActive = false;
            resources.ApplyResources(this.miroVex1, "miroVex1");
            this.miroVex1.Name = "miroVex1";
            this.miroVex1.SelektionsSuche = false;
            this.miroVex1.ShowColumnOptions = false;
            this.miroVex1.ShowRootRow = false;
            this.miroVex1.UseCellWidgets = true;
            this.miroVex1.UserRights = null;
            this.miroVex1.SelectionChanged += new System.EventHandler(this.HudLV_Attribute_SelectedIndexChanged);
            // 
            // StandorteVerwaltungAttribute
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.miroVex1);
            this.Name = "StandorteVerwaltungAttribute";
            ((System.ComponentModel.ISupportInitialize)(this.miroVex1)).EndInit();
            this.ResumeLayout(false);
        }

        private ZenraVo.CTR.MiroVex miroVex1;
    }
}
