namespace ZenraVo.Forms.Verwaltung2.Standorte
{
	partial class StandortVerwalten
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

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StandortVerwalten));
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.feldVaterBez = new ZenraVo.CTR.HuDatenfeldDyn();
			this.feldBezeichnung = new ZenraVo.CTR.HuDatenfeldDyn();
			this.feldCode = new ZenraVo.CTR.HuDatenfeldDyn();
			this.feldAktiv = new ZenraVo.CTR.HuDatenfeldDyn();
			this.btnSpeichern = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.btnAbbrechen = new System.Windows.Forms.Button();
			this.flowLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.flowLayoutPanel1.Controls.Add(this.feldVaterBez);
			this.flowLayoutPanel1.Controls.Add(this.feldBezeichnung);
			this.flowLayoutPanel1.Controls.Add(this.feldCode);
			this.flowLayoutPanel1.Controls.Add(this.feldAktiv);
			this.flowLayoutPanel1.Controls.Add(this.btnSpeichern);
			this.flowLayoutPanel1.Controls.Add(this.panel2);
			this.flowLayoutPanel1.Controls.Add(this.btnAbbrechen);
			resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			// 
			// feldVaterBez
			// 
			this.feldVaterBez.Anzahl_Zeilen = 1;
			this.feldVaterBez.AuswahlBoxSize = new System.Drawing.Size(0, 0);
			this.feldVaterBez.AuswahlBoxSQL = null;
			this.feldVaterBez.AuswahlBoxSQLSpalteID = null;
			this.feldVaterBez.AuswahlBoxSQLSpaltenVisible = null;
			this.feldVaterBez.AuswahlBoxSQLSpalteVALUE = null;
			this.feldVaterBez.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
			this.feldVaterBez.BackColor = System.Drawing.Color.WhiteSmoke;
			this.feldVaterBez.Berechtigt = true;
			resources.ApplyResources(this.feldVaterBez, "feldVaterBez");
			this.feldVaterBez.ColorControl = System.Drawing.Color.WhiteSmoke;
			this.feldVaterBez.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
			this.feldVaterBez.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
			this.feldVaterBez.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
			this.feldVaterBez.DatenTyp = "VARCHAR";
			this.feldVaterBez.Default = null;
			this.feldVaterBez.Editierbar = false;
			this.feldVaterBez.FeldDefinitionID = 0;
			this.feldVaterBez.Maskiert = false;
			this.feldVaterBez.MaximaleBreite = false;
			this.feldVaterBez.MaxLength = 100;
			this.feldVaterBez.Name = "feldVaterBez";
			this.feldVaterBez.Pflichtfeld = false;
			this.feldVaterBez.Regel = null;
			this.feldVaterBez.RegelToolTip = null;
			this.feldVaterBez.Sichtbar = true;
			this.feldVaterBez.Spaltenname = "";
			this.feldVaterBez.Wert = null;
			this.feldVaterBez.WertID = null;
			// 
			// feldBezeichnung
			// 
			this.feldBezeichnung.Anzahl_Zeilen = 1;
			this.feldBezeichnung.AuswahlBoxSize = new System.Drawing.Size(0, 0);
			this.feldBezeichnung.AuswahlBoxSQL = null;
			this.feldBezeichnung.AuswahlBoxSQLSpalteID = null;
			this.feldBezeichnung.AuswahlBoxSQLSpaltenVisible = null;
			this.feldBezeichnung.AuswahlBoxSQLSpalteVALUE = null;
			this.feldBezeichnung.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
			this.feldBezeichnung.BackColor = System.Drawing.Color.WhiteSmoke;
			this.feldBezeichnung.Berechtigt = true;
			resources.ApplyResources(this.feldBezeichnung, "feldBezeichnung");
			this.feldBezeichnung.ColorControl = System.Drawing.Color.WhiteSmoke;
			this.feldBezeichnung.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
			this.feldBezeichnung.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
			this.feldBezeichnung.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
			this.feldBezeichnung.DatenTyp = "VARCHAR";
			this.feldBezeichnung.Default = null;
			this.feldBezeichnung.Editierbar = true;
			this.feldBezeichnung.FeldDefinitionID = 0;
			this.feldBezeichnung.Maskiert = false;
			this.feldBezeichnung.MaximaleBreite = false;
			this.feldBezeichnung.MaxLength = 50;
			this.feldBezeichnung.Name = "feldBezeichnung";
			this.feldBezeichnung.Pflichtfeld = true;
			this.feldBezeichnung.Regel = null;
			this.feldBezeichnung.RegelToolTip = null;
			this.feldBezeichnung.Sichtbar = true;
			this.feldBezeichnung.Spaltenname = "";
			this.feldBezeichnung.Wert = null;
			this.feldBezeichnung.WertID = null;
			this.feldBezeichnung.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.Pflichtfelder_Changed);
			// 
			// feldCode
			// 
			this.feldCode.Anzahl_Zeilen = 1;
			this.feldCode.AuswahlBoxSize = new System.Drawing.Size(0, 0);
			this.feldCode.AuswahlBoxSQL = null;
			this.feldCode.AuswahlBoxSQLSpalteID = null;
			this.feldCode.AuswahlBoxSQLSpaltenVisible = null;
			this.feldCode.AuswahlBoxSQLSpalteVALUE = null;
			this.feldCode.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
			this.feldCode.BackColor = System.Drawing.Color.WhiteSmoke;
			this.feldCode.Berechtigt = true;
			resources.ApplyResources(this.feldCode, "feldCode");
			this.feldCode.ColorControl = System.Drawing.Color.WhiteSmoke;
			this.feldCode.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
			this.feldCode.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
			this.feldCode.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
			this.feldCode.DatenTyp = "VARCHAR";
			this.feldCode.Default = null;
			this.feldCode.Editierbar = true;
			this.feldCode.FeldDefinitionID = 0;
			this.feldCode.Maskiert = false;
			this.feldCode.MaximaleBreite = false;
			this.feldCode.MaxLength = 10;
			this.feldCode.Name = "feldCode";
			this.feldCode.Pflichtfeld = true;
			this.feldCode.Regel = null;
			this.feldCode.RegelToolTip = null;
			this.feldCode.Sichtbar = true;
			this.feldCode.Spaltenname = "";
			this.feldCode.Wert = null;
			this.feldCode.WertID = null;
			this.feldCode.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.Pflichtfelder_Changed);
			// 
			// feldAktiv
			// 
			this.feldAktiv.Anzahl_Zeilen = 1;
			this.feldAktiv.AuswahlBoxSize = new System.Drawing.Size(0, 0);
			this.feldAktiv.AuswahlBoxSQL = null;
			this.feldAktiv.AuswahlBoxSQLSpalteID = null;
			this.feldAktiv.AuswahlBoxSQLSpaltenVisible = null;
			this.feldAktiv.AuswahlBoxSQLSpalteVALUE = null;
			this.feldAktiv.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
			this.feldAktiv.BackColor = System.Drawing.Color.WhiteSmoke;
			this.feldAktiv.Berechtigt = true;
			resources.ApplyResources(this.feldAktiv, "feldAktiv");
			this.feldAktiv.ColorControl = System.Drawing.Color.WhiteSmoke;
			this.feldAktiv.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
			this.feldAktiv.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
			this.feldAktiv.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
			this.feldAktiv.DatenTyp = "bit";
			this.feldAktiv.Default = null;
			this.feldAktiv.Editierbar = true;
			this.feldAktiv.FeldDefinitionID = 0;
			this.feldAktiv.Maskiert = false;
			this.feldAktiv.MaximaleBreite = false;
			this.feldAktiv.MaxLength = 100;
			this.feldAktiv.Name = "feldAktiv";
			this.feldAktiv.Pflichtfeld = false;
			this.feldAktiv.Regel = null;
			this.feldAktiv.RegelToolTip = null;
			this.feldAktiv.Sichtbar = true;
			this.feldAktiv.Spaltenname = "";
			this.feldAktiv.Wert = null;
			this.feldAktiv.WertID = null;
			// 
			// btnSpeichern
			// 
			resources.ApplyResources(this.btnSpeichern, "btnSpeichern");
			this.btnSpeichern.Name = "btnSpeichern";
			this.btnSpeichern.UseVisualStyleBackColor = true;
			this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
			// 
			// panel2
			// 
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// btnAbbrechen
			// 
			resources.ApplyResources(this.btnAbbrechen, "btnAbbrechen");
			this.btnAbbrechen.Name = "btnAbbrechen";
			this.btnAbbrechen.UseVisualStyleBackColor = true;
			this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
			// 
			// StandortVerwalten
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.flowLayoutPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "StandortVerwalten";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.StandortVerwalten_Load);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private ZenraVo.CTR.HuDatenfeldDyn feldBezeichnung;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private ZenraVo.CTR.HuDatenfeldDyn feldVaterBez;
		private ZenraVo.CTR.HuDatenfeldDyn feldAktiv;
		private System.Windows.Forms.Button btnSpeichern;
		private System.Windows.Forms.Button btnAbbrechen;
		private ZenraVo.CTR.HuDatenfeldDyn feldCode;
		private System.Windows.Forms.Panel panel2;
	}
}
