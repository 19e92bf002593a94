/*
 * Holds one booking as a set of values: an Inventar item, a Menge, paired source and target
 * Standort and Personal, old and new Kostenstelle, and the IsVerbrauch flag.
 */
using ZenraVo.BLL;
using ZenraVo.ITF;

namespace IxviVia.BLL
{
    public class Buchung
    {
        public Inventar Inventar { get; private set; }
        public decimal Menge { get; private set; }
        public Standort SOQuelle { get; private set; }
        public Standort SOZiel { get; private set; }
        public Personal POQuelle { get; private set; }
        public Personal POZiel { get; private set; }
        public Kostenstelle KSTAlt { get; private set; }
        public Kostenstelle KSTNeu { get; private set; }
        public bool IsVerbrauch { get; private set; }

        /// <summary>
        /// Stores each argument as given, with no checks, so null references or a zero or negative
        /// Menge pass through. The private setters mean no code outside the class can change these
        /// values after construction.
        /// </summary>
        public Buchung(Inventar inventar, decimal menge, Standort soQuelle, Standort soZiel, Personal poQuelle, Personal poZiel, Kostenstelle kstAlt, Kostenstelle kstNeu, bool isVerbrauch)
        {
            this.Inventar = inventar;
            this.Menge = menge;
            this.SOQuelle = soQuelle;
            this.SOZiel = soZiel;
            this.POQuelle = poQuelle;
            this.POZiel = poZiel;
            this.KSTAlt = kstAlt;
            this.KSTNeu = kstNeu;
            this.IsVerbrauch = isVerbrauch;
        }
    }
}
