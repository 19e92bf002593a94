/*
 * Holds one position with an ID, a number, a description and a dictionary of functions, and
 * reports edits through the Changed event. Changed fires when the description takes a new value,
 * when the function dictionary is swapped, and when the current dictionary raises Added or
 * Removed. A listener on Changed therefore also hears about edits inside the dictionary. The
 * constructor and the dictionary setter both hook the dictionary's events, and the setter also
 * unhooks the previous one.
 */
using System;

namespace ZenraVo.BLL
{
    public class Planstelle
    {
        public delegate void ChangedDelegate(object sender, EventArgs e);
        /// <summary>
        /// Raised with this instance as sender and EventArgs.Empty; each raise first checks for
        /// subscribers, so with none nothing is called.
        /// </summary>
        public event ChangedDelegate Changed;

        private int id;
        private string bezeichnung;
        private string planstellennummer;
        private FunktionDictionary funktionen;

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
                return bezeichnung;
            }
            set
            {
                // Assigning an equal string raises nothing, since string comparison is by value:
                // replacing "A" with another "A" stays silent.
                if (bezeichnung != value)
                {
                    bezeichnung = value;
                    if (Changed != null)
                        Changed(this, EventArgs.Empty);
                }
            }
        }
        
        public string Planstellennummer
        {
            get
            {
                return planstellennummer;
            }
            set
            {
                // Unlike the other setters, this stores the value without comparing it and without
                // raising Changed.
                planstellennummer = value;
            }
        }

        public FunktionDictionary ausgefuehrte_Funktionen
        {
            get
            {
                return funktionen;
            }
            set
            {
                // Reference comparison: assigning the same dictionary does nothing, while
                // assigning null unhooks the old one and still raises Changed.
                if (funktionen != value)
                {
                    // The handlers move from the old dictionary to the new one, so edits to this
                    // one raise Changed.
                    if (funktionen != null)
                    {
                        funktionen.Added -= new FunktionDictionary.AddedDelegate(funktionen_Added);
                        funktionen.Removed -= new FunktionDictionary.RemovedDelegate(funktionen_Removed);
                    }
                    funktionen = value;
                    if (funktionen != null)
                    {
                        funktionen.Added += new FunktionDictionary.AddedDelegate(funktionen_Added);
                        funktionen.Removed += new FunktionDictionary.RemovedDelegate(funktionen_Removed);
                    }
                    if (Changed != null)
                        Changed(this, EventArgs.Empty);
                }
            }
        }

        public Planstelle(int pID, string pPlanstellennummer, string pbezeichnung, FunktionDictionary pFunktionen)
        {
            id = pID;
            planstellennummer = pPlanstellennummer;
            bezeichnung = pbezeichnung;
            funktionen = pFunktionen;
            // pFunktionen must not be null, because subscribing dereferences it; the constructor
            // itself raises no Changed.
            funktionen.Added += new FunktionDictionary.AddedDelegate(funktionen_Added);
            funktionen.Removed += new FunktionDictionary.RemovedDelegate(funktionen_Removed);
        }

        void funktionen_Removed(object sender, FunktionDictionary.FunktionEventArgs e)
        {
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }

        void funktionen_Added(object sender, FunktionDictionary.FunktionEventArgs e)
        {
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }
    }
}
