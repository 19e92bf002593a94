using System;
using ZenraVo.DAL;
using System.Data.Common;

namespace ZenraVo.BLL
{
    /// <summary>
    /// Eine Nutzungsart eines Instruments 
    /// </summary>
    public class Nutzungsart : IHuDatenfeldType
    {
        public delegate void ChangedDelegate(object sender, EventArgs e);
        public event ChangedDelegate Changed;

        // Properties
        private int id;
        private string bezeichnung;
        private bool aktiv;
        private int intervall;

        /// <summary>
        /// ID der Nutzungsart. Muss eindeutig sein!
        /// </summary>
        public int ID { get {return id; } }

        /// <summary>
        /// Intervall der Kontrolle in tagen.
        /// </summary>
        public int Intervall {
          get { return intervall; }
          set {
            // Unlike Bezeichnung and Aktiv, a new interval is stored without raising Changed, and
            // the value is not checked for zero or negative days.
            intervall = value;
          }
        }

        /// <summary>
        /// Die Bezeichnung der Nutzungsart
        /// </summary>
        public string Bezeichnung {
            get { return this.bezeichnung; }
            set { 
                    if (this.bezeichnung != value) {
                        this.bezeichnung = value; 
                        // Changed fires only when the label actually differs, so assigning the
                        // same text again raises no event. The handler is read twice, so one
                        // removed between the check and the call may still run.
                        if (this.Changed != null) this.Changed(this, EventArgs.Empty); 
                    } 
                }
        }

        public string BezeichnungKomplett {
          get { return bezeichnung; }
        }
        /// <summary>
        /// Ist diese Nutzungsart aktiv? Nur aktive Nutzungsarten dürfen zugewiesen werden.
        /// </summary>
        public bool Aktiv {
            get { return aktiv; }
            set { 
                    // Same rule as Bezeichnung: listeners are told only on a real change of the
                    // active state.
                    if (aktiv != value) {
                        aktiv = value; 
                        if (Changed != null) {
                            Changed(this, EventArgs.Empty);
                        }
                    } 
                }
        }

    /// <summary>
    /// The constructor sets fields directly, so building an instance never raises Changed.
    /// </summary>
    public Nutzungsart(int pID, string pBezeichnung, bool pAktiv, int pIntervall) {
      id = pID;
      bezeichnung = pBezeichnung;
      aktiv = pAktiv;
      intervall = pIntervall;
    }
  }
}
