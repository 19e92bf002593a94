using System;
using System.Collections.Generic;

namespace ZenraVo.BLL
{
    /// <summary>
    /// Business Logic Layer (BLL) eines Inventarartikels.
    /// </summary>
    public class Inventar
	{
		/// <summary>
		/// Verwendung einer eigenen Klasse für die EventArgs ermöglicht die strikte Typisierung der Parameter.
		/// </summary>
		public class ChangedEventArgs : EventArgs
		{
			/// <summary>
			/// Enum zwecks Typisierung des Spaltennamens.
			/// </summary>
			public enum SpalteEnum
			{
				/// <summary>
				/// Of these columns, only Status and Container raise Changed in this class. The
				/// other setters assign without notifying listeners.
				/// </summary>
				Inventarnummer,
				Bezeichnung,
				AbteilungsID,
				WarengruppenID,
				KostenstellenID,
				Status,
                Container,
                Anlagennummer,
                Mengeneinheit,
                MengeneinheitID,
                // Dieselben Spalten unter den Namen, die die Aufrufer auch verwenden.
                Abteilung = AbteilungsID,
                Warengruppe = WarengruppenID,
                Kostenstelle = KostenstellenID
			};

			private int inventarID;
			/// <summary>
			/// ID des geänderten Artikels.
			/// </summary>
			public int ID
			{
				get { return inventarID; }
			}

			private SpalteEnum spaltenName;
			/// <summary>
			/// Spalte des geänderten Artikels.
			/// </summary>
			public SpalteEnum Spalte
			{
				get { return spaltenName; }
			}

			private object wert;
			/// <summary>
			/// Wert der geänderten Spalte.
			/// </summary>
			public object Wert
			{
				get { return wert; }
			}

			/// <summary>
			/// Wert carries the new value as object, so a listener must cast it to the column's
			/// type, e.g. InventarStatus for Status or List&lt;Container&gt; for Container.
			/// </summary>
			public ChangedEventArgs(int pInventarID, SpalteEnum pSpaltenname, object pWert)
			{
				inventarID = pInventarID;
				spaltenName = pSpaltenname;
				wert = pWert;
			}
		}

		public delegate void ChangedDelegate(object sender, ChangedEventArgs e);
		/// <summary>
		/// Raised after the backing field is updated, so a handler reading the property already
		/// sees the new value.
		/// </summary>
		public event ChangedDelegate Changed;

        private int id;

        /// <summary>
        /// ID des Inventars.
        /// </summary>
        public int ID
        {
            get
            {
                return id;
            }
        }

		private InventarStatus status;
		/// <summary>
		/// Status
		/// </summary>
		public InventarStatus Status
		{
			get
			{
				return status;
			}
			set
			{
				// The casts force reference comparison. Assigning another instance with equal
				// content still counts as a change and fires Changed; assigning the same instance
				// does nothing.
				if ((object)status != (object)value)
				{
					status = value;
					// Null when no listener is subscribed.
					if (Changed != null)
						Changed(this, new ChangedEventArgs(id, ChangedEventArgs.SpalteEnum.Status, value));
				}
			}
		}

		private string nummer;
		/// <summary>
		/// Inventarnummer.
		/// </summary>
		public string Nummer
		{
			get
			{
				return nummer;
			}
			set
			{
				// Equals is called on the stored value, so it must not be null or the setter
				// throws NullReferenceException. The constructor stores pNummer unchecked.
				if (!nummer.Equals(value))
				{
					nummer = value;
				}
			}
        }

        private string anlagennummer;
        /// <summary>
        /// Anlagennummer.
        /// </summary>
        public string Anlagennummer
        {
            get
            {
                return anlagennummer;
            }
            set
            {
                // The static string.Equals also accepts a null stored value.
                if (!string.Equals(anlagennummer, value))
                {
                    anlagennummer = value;
                }
            }
        }

        private int mengeneinheitID;
        /// <summary>
        /// Mengeneinheit.
        /// </summary>
        public int MengeneinheitID
        {
            get
            {
                return mengeneinheitID;
            }
            set
            {
                // Assigning the current value is a no-op, and no event is raised either way.
                if (!mengeneinheitID.Equals(value))
                {
                    mengeneinheitID = value;
                }
            }
        }

        private string mengeneinheit;
        /// <summary>
        /// Mengeneinheit.
        /// </summary>
        public string Mengeneinheit
        {
            get
            {
                return mengeneinheit;
            }
            set
            {
                // The static string.Equals also accepts a null stored value.
                if (!string.Equals(mengeneinheit, value))
                {
                    mengeneinheit = value;
                }
            }
        }

        private string bezeichnung;
        /// <summary>
        /// Bezeichnung.
        /// </summary>
        public string Bezeichnung
        {
            get
            {
                return bezeichnung;
            }
            set
            {
                // The stored value must not be null, since Equals is called on it.
                if (!bezeichnung.Equals(value))
                {
                    bezeichnung = value;
                }
            }
        }

        private Abteilung abteilung;
        /// <summary>
        /// Abteilung.
        /// </summary>
        public Abteilung Abteilung
        {
            get
            {
                return abteilung;
            }
            set
            {
                // Replacement is decided by ID only. A new instance with the same ID is ignored
                // and the old object stays. Null clears the value, and null on null changes
                // nothing.
                if (abteilung != null)
                {
                    if (value != null)
                    {
                        if (abteilung.ID != value.ID)
                        {
                            abteilung = value;
                        }
                    }
                    else // value == null
                    {
                        abteilung = value;
                    }
                }
                else // abteilung == null
                {
                    if (value != null)
                    {
                        abteilung = value;
                    }
                }
            }
        }

        private Warengruppe warengruppe;
        /// <summary>
        /// Warengruppe.
        /// </summary>
        public Warengruppe Warengruppe
        {
            get
            {
                return warengruppe;
            }
            set
            {
                // Same rule as Abteilung: compared by ID, and null clears.
                if (warengruppe != null)
                {
                    if (value != null)
                    {
                        if (warengruppe.ID != value.ID)
                        {
                            warengruppe = value;
                        }
                    }
                    else // value == null
                    {
                        warengruppe = value;
                    }
                }
                else // warengruppe == null
                {
                    if (value != null)
                    {
                        warengruppe = value;
                    }
                }
            }
        }

		private Kostenstelle kostenstelle;
		/// <summary>
		/// Kostenstelle.
		/// </summary>
		public Kostenstelle Kostenstelle
		{
			get
			{
				return kostenstelle;
			}
			set
			{
				// Same rule as Abteilung: compared by ID, and null clears.
				if (kostenstelle != null)
				{
					if (value != null)
					{
						if (kostenstelle.ID != value.ID)
						{
							kostenstelle = value;
						}
					}
					else // value == null
					{
						kostenstelle = value;
					}
				}
				else // kostenstelle == null
				{
					if (value != null)
					{
						kostenstelle = value;
					}
				}
			}
		}

        /// <summary>
        /// The setter replaces the list without a null check and without raising Changed.
        /// </summary>
        private List<InventarRelation> childs = new List<InventarRelation>();
        /// <summary>
        /// Liste der neuen Artikel.
        /// </summary>
        public List<InventarRelation> Childs
        {
            get { return childs; }
            set { childs = value; }
        }

        /// <summary>
        /// Gibt an ob sich ein oder mehrere Artikel (oder keiner) in diesem Inventar befindet/n.
        /// </summary>
        /// <remarks>Diese Funktion ist wichtig announstsen zu können ob ein Artikel per Schaltfläche geöffnet werden kann.</remarks>
        public bool IstContainer
        {
            get
            {
                // Looks only at Container, not Childs. Adding to that list in place changes this
                // result without raising Changed.
                if (this.container.Count > 0)
                    return true;
                return false;
            }
        }

        private List<Container> container = new List<Container>();
        /// <summary>
        /// Liste der neuen Artikel.
        /// </summary>
        public List<Container> Container
		{
			get { return container; }
			set 
			{
				// Reference comparison: a new list with the same items still fires Changed, while
				// editing the current list in place fires nothing.
				if (this.container != value)
				{
					this.container = value;
					if (Changed != null)
						Changed(this, new ChangedEventArgs(id, ChangedEventArgs.SpalteEnum.Container, value));
				}
			}
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public Inventar(int pID, string pNummer, string pBezeichnung, Abteilung pAbteilung, Warengruppe pWarengruppe, Kostenstelle pKostenstelle, InventarStatus pStatus, string pAnlagennummer, string pMengeneinheit, int pMengeneinheitID)
        {
            // Arguments are stored as given, nulls included. A null Nummer or Bezeichnung here makes
            // the matching setter throw later.
            id = pID;
            nummer = pNummer;
            status = pStatus;
            bezeichnung = pBezeichnung;
            abteilung = pAbteilung;
            warengruppe = pWarengruppe;
            kostenstelle = pKostenstelle;
            anlagennummer = pAnlagennummer;
            mengeneinheit = pMengeneinheit;
            mengeneinheitID = pMengeneinheitID;
        }
    }
}
