namespace ZenraVo.Forms.Verwaltung2.Buchungsarten
{
	partial class BuchungsartenVerwalten
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BuchungsartenVerwalten));
			this.feldbchname = new ZenraVo.CTR.HuDatenfeldDyn();
			this.btnAktion = new System.Windows.Forms.Button();
			this.btnAbbrechen = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.feldbchname.Anzahl_Zeilen = 1;
			this.feldbchname.AuswahlBoxSize = new System.Drawing.Size(0, 0);
			this.feldbchname.AuswahlBoxSQL = null;
			this.feldbchname.AuswahlBoxSQLSpalteID = null;
			this.feldbchname.AuswahlBoxSQLSpaltenVisible = null;
			this.feldbchname.AuswahlBoxSQLSpalteVALUE = null;
			this.feldbchname.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
			this.feldbchname.BackColor = System.Drawing.Color.WhiteSmoke;
			this.feldbchname.Berechtigt = true;
			resources.ApplyResources(this.feldbchname, "feldbchname");
			this.feldbchname.ColorControl = System.Drawing.Color.WhiteSmoke;
			this.feldbchname.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
			this.feldbchname.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
			this.feldbchname.DatenTyp = "VARCHAR";
			this.feldbchname.Default = null;
			this.feldbchname.Editierbar = true;
			this.feldbchname.FeldDefinitionID = 0;
			this.feldbchname.Maskiert = false;
			this.feldbchname.MaximaleBreite = false;
			this.feldbchname.MaxLength = 49;
			this.feldbchname.Name = "feldbchname";
			this.feldbchname.Pflichtfeld = true;
			this.feldbchname.Regel = null;
			this.feldbchname.RegelToolTip = null;
			this.feldbchname.Sichtbar = true;
			this.feldbchname.Spaltenname = "";
			this.feldbchname.Wert = null;
			this.feldbchname.WertID = null;
			// 
			// btnAktion
			// 
			resources.ApplyResources(this.btnAktion, "btnAktion");
			this.btnAktion.Name = "btnAktion";
			this.btnAktion.UseVisualStyleBackColor = true;
			this.btnAktion.Click += new System.EventHandler(this.btnAktionClick);
			// 
			// btnAbbrechen
			// 
			resources.ApplyResources(this.btnAbbrechen, "btnAbbrechen");
			this.btnAbbrechen.Name = "btnAbbrechen";
			this.btnAbbrechen.UseVisualStyleBackColor = true;
			this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechenClick);
			// 
			// BuchungsartenVerwalten
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.btnAbbrechen);
			this.Controls.Add(this.btnAktion);
			this.Controls.Add(this.feldbchname);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BuchungsartenVerwalten";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
		}
		private ZenraVo.CTR.HuDatenfeldDyn feldbchname;
		private System.Windows.Forms.Button btnAktion;
		private System.Windows.Forms.Button btnAbbrechen;
	}
}
