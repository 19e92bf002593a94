using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.CTR;
using ZenraVo.BLL;
using ZenraVo.CTR;
using HuDIvWizard;


namespace ZenraVo.Forms.Verwaltung2.Wizards.Objektumzug
{
	/// <summary>
	/// Wizard zum Umziehen von Objekten (bzw, Standorten mit gleichem Prefix).
	/// </summary>
	public class ObjekteWiz : WizardSheet
	{
		#region Events

		public delegate void Objekt_Verschoben(object sender, EventArgs e);
		public event Objekt_Verschoben OnObjektVerschoben;

		#endregion

		public enum StatusEnum
		{
			StandortErweitern,
			StandortNeu,
			StandortUmwandeln

		}

		public BLL.Objekt Objekt;

		public Standort NeuerStandort;

		/// <summary>
		/// Selects which branch StandortAnlegen takes: StandortNeu creates a top-level location,
		/// anything else builds a child of the location picked on page 3.
		/// </summary>
		public StatusEnum Status;

		/// <summary>
		/// Group IDs that may open the new location; StandortAnlegen adds and removes entries from
		/// its list view and the "all groups" check box.
		/// </summary>
		public List<int> BerechtigteGruppenIDs = new List<int>();

		public bool inklusiveKinder;

		/// <summary>
		/// Standard Dispose-Methode
		/// </summary>
		/// <param name="disposing">boolean,ob es sich um einen Dispose handelt</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Erstellt den Wizard für die Objektelemente mit den angegebenen Seiten untereinander.
		/// </summary>
		public ObjekteWiz(BLL.Objekt pObjekt, bool pinklusiveKinder)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			Objekt = pObjekt;
			inklusiveKinder = pinklusiveKinder;
			// Add pages
			this.Size = new Size(300, 150);

			// Pages are addressed by position elsewhere in the wizard (3 is AuswahlStandort, 4 is
			// StandortAnlegen, 5 is Endseite), so adding, removing or reordering pages here breaks
			// those index lookups.
			this.Pages.Add(new Objekte.Startseite());
			this.Pages.Add(new Objekte.StandortNeu());
			this.Pages.Add(new AuswahlDefinition());
			this.Pages.Add(new AuswahlStandort());
			this.Pages.Add(new StandortAnlegen());
			this.Pages.Add(new Endseite());
			GlobalData.Feldformat.Format(this);

		}
		/// <summary>
		/// Raises OnObjektVerschoben; does nothing when no handler is attached.
		/// </summary>
		public void ObjektVerschoben()
		{
			if (OnObjektVerschoben != null)
				OnObjektVerschoben(this, new EventArgs());
		}

		#region Generated Code

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ObjekteWiz));
			this.SuspendLayout();
			// 
			// ObjekteWiz
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ObjekteWiz";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);

		}
		#endregion

	}
}
