/*
 * Holds one object record with a designation, an object number, a Standort, a Nutzungsart, an
 * interval and a Brandschaupflichtig flag. Each setter stores the new value and raises Changed
 * only if it differs from the old one. The event's ChangedEventArgs carries the object ID, a
 * SpalteEnum entry naming the changed value, and the new value. For Standort and NutzungsArt the
 * event carries the ID of the newly assigned object rather than the object itself, so a listener
 * receives only scalar values.
 */
using System;

namespace ZenraVo.BLL
{
	public class Objekt
	{
		#region Private Fields
		private int id;

		private string bezeichnung;
		private string objektnummer;

		private Standort standort;

		private bool brandschaupflichtig;
		private Nutzungsart nutzungsart;
		private int intervall;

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
					if (this.Changed != null) this.Changed(this, new ChangedEventArgs(this.id, ChangedEventArgs.SpalteEnum.Bezeichnung, value));
				}
			}
		}

		public string Objektnummer
		{
			get
			{
				return this.objektnummer;
			}
			set
			{
				if (this.objektnummer != value)
				{
					this.objektnummer = value;
					if (this.Changed != null) this.Changed(this, new ChangedEventArgs(this.id, ChangedEventArgs.SpalteEnum.Objektnummer, value));
				}
			}
		}

		public Standort Standort
		{
			get
			{
				return this.standort;
			}
			set
			{
				if (this.standort != value)
				{
					this.standort = value;
					// The event reports value.ID, not the Standort instance: switching to a
					// Standort with ID 12 yields Spalte StandortID and Wert 12 boxed as an int.
					if (this.Changed != null) this.Changed(this, new ChangedEventArgs(this.id, ChangedEventArgs.SpalteEnum.StandortID, value.ID));
				}
			}
		}

		public Nutzungsart NutzungsArt
		{
			get
			{
				return this.nutzungsart;
			}
			set
			{
				if (this.nutzungsart != value)
				{
					this.nutzungsart = value;
					if (this.Changed != null) this.Changed(this, new ChangedEventArgs(this.id, ChangedEventArgs.SpalteEnum.NutzungsartID, value.ID));
				}
			}
		}

		public int Intervall
		{
			get
			{
				return intervall;
			}
			set
			{
				if (this.intervall != value)
				{
					this.intervall = value;
					if (this.Changed != null) this.Changed(this, new ChangedEventArgs(this.id, ChangedEventArgs.SpalteEnum.Intervall, value));
				}
			}
		}

		public bool BrandschauPflichtig
		{
			get { return brandschaupflichtig; }
			set
			{
				if (this.brandschaupflichtig != value)
				{
					this.brandschaupflichtig = value;
					if (this.Changed != null) this.Changed(this, new ChangedEventArgs(this.id, ChangedEventArgs.SpalteEnum.Brandschaupflichtig, value));
				}
			}
		}
		#endregion Properties
		#region Konstruktoren
		public Objekt(int pID, string pBezeichnung, string pObjektnummer, Standort pStandort, bool pBrandschaupflichtig, Nutzungsart pNutzungsart, int pIntervall)
		{
			this.id = pID;

			this.bezeichnung = pBezeichnung;
			this.objektnummer = pObjektnummer;

			this.standort = pStandort;

			this.brandschaupflichtig = pBrandschaupflichtig;
			this.nutzungsart = pNutzungsart;
			this.intervall = pIntervall;
		}
		#endregion Konstruktoren

		#region Events
		public event ChangedDelegate Changed;

		public delegate void ChangedDelegate(object sender, ChangedEventArgs e);

		public class ChangedEventArgs : EventArgs
		{
			#region Private Fields
			private int objektID;
			private SpalteEnum spaltenName;
			/// <summary>
			/// Holds the new value as object, so ints and bools are boxed, and a handler must cast
			/// according to Spalte: bool for Brandschaupflichtig, string for the two text values,
			/// and int for Intervall and the ID entries.
			/// </summary>
			private object wert;
			#endregion Private Fields

			#region Properties
			public int ID
			{
				get
				{
					return this.objektID;
				}
			}

			public SpalteEnum Spalte
			{
				get
				{
					return this.spaltenName;
				}
			}

			public object Wert
			{
				get
				{
					return this.wert;
				}
			}
			#endregion Properties

			#region Konstruktoren
			public ChangedEventArgs(int pObjektID, SpalteEnum pSpaltenname, object pWert)
			{
				this.objektID = pObjektID;
				this.spaltenName = pSpaltenname;
				this.wert = pWert;
			}
			#endregion Konstruktoren

			#region Aufzählungen
			/// <summary>
			/// Nutzungsart is an alias with the same underlying value as NutzungsartID (5), so a
			/// handler comparing Spalte cannot tell the two apart and treats them as one case.
			/// </summary>
			public enum SpalteEnum { StandortID, Bezeichnung, Objektnummer, Brandschaupflichtig, ObjektartID, NutzungsartID, Intervall, Nutzungsart = NutzungsartID };
			#endregion Aufzählungen
		}
		#endregion Events
	}
}
