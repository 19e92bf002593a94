using System;
using System.Collections;
using System.Collections.Generic;

namespace LanvaFen.BLL
{
    /// <summary>
    /// Prüfdefinitionen nach ID.
    /// </summary>
    public class PruefDefinitionDictionary : DictionaryBase
    {
        /// <summary>
        /// Die Datenbank, aus der GetAlleDefinitionen das Dictionary gefüllt hat; Refresh lädt daraus neu.
        /// </summary>
        internal PruefDefinitionDB Quelle;

        public event EventHandler Refreshed;

        public PruefDefinition this[int pID]
        {
            get { return (PruefDefinition)Dictionary[pID]; }
            set { Dictionary[pID] = value; }
        }

        public ICollection Keys { get { return Dictionary.Keys; } }

        public ICollection Values { get { return Dictionary.Values; } }

        public void Add(int pID, PruefDefinition pDefinition)
        {
            Dictionary.Add(pID, pDefinition);
        }

        public bool Contains(int pID)
        {
            return Dictionary.Contains(pID);
        }

        public void Remove(int pID)
        {
            Dictionary.Remove(pID);
        }

        /// <summary>
        /// Die IDs durch Kommas getrennt, z. B. "1,4,7".
        /// </summary>
        public string GetCSV()
        {
            List<string> ids = new List<string>();
            foreach (object key in Dictionary.Keys) ids.Add(key.ToString());
            return string.Join(",", ids.ToArray());
        }

        /// <summary>
        /// Die Prüfdefinitionen nach Beschreibung geordnet (PruefdefinitionComparer).
        /// </summary>
        public List<PruefDefinition> ValuesSorted
        {
            get
            {
                List<PruefDefinition> result = new List<PruefDefinition>();
                foreach (PruefDefinition pd in Dictionary.Values) result.Add(pd);
                result.Sort(new PruefdefinitionComparer());
                return result;
            }
        }

        /// <summary>
        /// Die Prüfdefinitionen, deren Beschreibung oder Norm zum Suchtext passt (mit "%" am Anfang:
        /// irgendwo, sonst am Anfang); ein leerer Suchtext passt zu allen.
        /// </summary>
        public PruefDefinitionDictionary Filter(string pFilter)
        {
            string filter = (pFilter ?? string.Empty).Trim().ToUpper();
            PruefDefinitionDictionary result = new PruefDefinitionDictionary();
            result.Quelle = Quelle;
            foreach (PruefDefinition pd in Dictionary.Values)
            {
                string beschreibung = (pd.Beschreibung ?? string.Empty).ToUpper();
                string norm = (pd.Norm ?? string.Empty).ToUpper();
                bool passt = filter.StartsWith("%")
                    ? beschreibung.Contains(filter.Substring(1)) || norm.Contains(filter.Substring(1))
                    : beschreibung.StartsWith(filter) || norm.StartsWith(filter);
                if (passt) result.Add(pd.ID, pd);
            }
            return result;
        }

        /// <summary>
        /// Die aktiven Prüfdefinitionen.
        /// </summary>
        public PruefDefinitionDictionary Aktive
        {
            get
            {
                PruefDefinitionDictionary result = new PruefDefinitionDictionary();
                foreach (PruefDefinition pd in Dictionary.Values)
                    if (pd.Aktiv) result.Add(pd.ID, pd);
                return result;
            }
        }

        /// <summary>
        /// Lädt die Prüfdefinitionen neu aus der Datenbank, aus der das Dictionary gefüllt wurde, und
        /// meldet es über Refreshed.
        /// </summary>
        public void Refresh(bool pForce)
        {
            if (Quelle != null)
            {
                PruefDefinitionDictionary neu = Quelle.GetAlleDefinitionen();
                Dictionary.Clear();
                foreach (PruefDefinition pd in neu.Values) Dictionary.Add(pd.ID, pd);
            }
            if (Refreshed != null) Refreshed(this, EventArgs.Empty);
        }
    }
}
