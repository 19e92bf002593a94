/*
 * Holds a named group of ranks together with a DienstgradDictionary of its members, and raises
 * Changed when the name or the dictionary is replaced with a different value.
 */
using System;

namespace ZenraVo.BLL
{
	public class Dienstgradgruppe : IHuDatenfeldType
	{
		#region Private Fields
		private int id;
		private string bezeichnung;
		private DienstgradDictionary dienstgrade;
		#endregion Private Fields
		#region Properties
		public int ID
		{
			get
			{
				return id;
			}
		}

		public string Bezeichnung
		{
			get
			{
				return this.bezeichnung;
			}
			set
			{
				if (this.bezeichnung != value)
				{
					this.bezeichnung = value;
					if (this.Changed != null) this.Changed(this, System.EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Returns the same text as Bezeichnung; it has no setter, so it never raises an event
		/// itself.
		/// </summary>
		public string BezeichnungKomplett
		{
			get
			{
				return bezeichnung;
			}
		}

		public DienstgradDictionary Dienstgrade
		{
			get
			{
				return dienstgrade;
			}
			set
			{
				// Only replacing the dictionary raises Changed; adding or removing entries inside
				// the current dictionary does not pass through this setter.
				if (this.dienstgrade != value)
				{
					dienstgrade = value;
					if (this.Changed != null) this.Changed(this, new System.EventArgs());
				}
			}
		}
		#endregion Properties

		#region Konstruktoren
		public Dienstgradgruppe(int pID, string pBezeichnung, DienstgradDictionary pDienstgrade)
		{
			this.id = pID;
			this.bezeichnung = pBezeichnung;
			this.dienstgrade = pDienstgrade;
		}
		#endregion Konstruktoren

		#region Events
		public event ChangedDelegate Changed;

		public delegate void ChangedDelegate(object sender, System.EventArgs e);
		#endregion Events
	}
}
