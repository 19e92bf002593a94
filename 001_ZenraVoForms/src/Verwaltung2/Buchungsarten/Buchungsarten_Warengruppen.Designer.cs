namespace ZenraVo.Forms.Verwaltung2.Buchungsarten
{
	partial class Buchungsarten_Warengruppen
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Buchungsarten_Warengruppen));
			this.wgTree1 = new ZenraVo.CTR.WGTree();
			this.SuspendLayout();
			// 
			// wgTree1
			// 
			resources.ApplyResources(this.wgTree1, "wgTree1");
			this.wgTree1.IgnoreRights = false;
			this.wgTree1.MultiSelect = false;
			this.wgTree1.Name = "wgTree1";
			this.wgTree1.SelectedNodes = ((System.Collections.Generic.List<System.Windows.Forms.TreeNode>)(resources.GetObject("wgTree1.SelectedNodes")));
			this.wgTree1.ShowNodeToolTips = true;
			this.wgTree1.UserRights = null;
			this.wgTree1.Warengruppen = null;
			// 
			// Buchungsarten_Warengruppen
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.wgTree1);
			this.Name = "Buchungsarten_Warengruppen";
			this.ResumeLayout(false);
		}
		public ZenraVo.CTR.WGTree wgTree1;
	}
}
