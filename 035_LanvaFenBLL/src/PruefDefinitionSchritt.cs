/*
 * Holds the steps of a test definition and puts them in order. PruefDefinitionSchritt carries one
 * step's data, set through the constructor and the properties. PruefDefinitionSchrittCollection
 * keys steps by ID and derives three things from them: the steps by order, the distinct test
 * procedures in step order, and the subset for one procedure. No derived list is cached, so each
 * read reflects the current contents.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace LanvaFen.BLL
{
    /// <summary>
    /// Ein Prüfschritt einer Prüfdefinition (TBL_PRUEFSCHRITTE mit Reihenfolge, Verfahren und
    /// Optional aus TBL_PRUEFDEFINITIONEN_SCHRITTE). FeldDefinitionenID sagt, wie der Wert erfasst
    /// wird: 0 Ja/Nein, 1 Text, 2 Messwert zwischen minWert und maxWert.
    /// </summary>
    public class PruefDefinitionSchritt
    {
        private int id;
        private string bezeichnung;
        private string anweisung;
        private int feldDefinitionenID;
        private int reihenfolge;
        private string pruefverfahren;
        private bool optional;
        private double? minwert;
        private double? maxwert;

        public PruefDefinitionSchritt(int pID, string pBezeichnung, string pAnweisung, int pFeldDefinitionenID, int pReihenfolge, string pPruefverfahren, bool pOptional, double? pMinWert, double? pMaxWert)
        {
            id = pID;
            bezeichnung = pBezeichnung;
            anweisung = pAnweisung;
            feldDefinitionenID = pFeldDefinitionenID;
            reihenfolge = pReihenfolge;
            pruefverfahren = pPruefverfahren;
            optional = pOptional;
            minwert = pMinWert;
            maxwert = pMaxWert;
        }

        public int ID { get { return id; } set { id = value; } }
        public string Bezeichnung { get { return bezeichnung; } set { bezeichnung = value; } }
        public string Anweisung { get { return anweisung; } set { anweisung = value; } }
        public int FeldDefinitionenID { get { return feldDefinitionenID; } set { feldDefinitionenID = value; } }
        public int Reihenfolge { get { return reihenfolge; } set { reihenfolge = value; } }
        public string Pruefverfahren { get { return pruefverfahren; } set { pruefverfahren = value; } }
        public bool Optional { get { return optional; } set { optional = value; } }
        public double? minWert { get { return minwert; } set { minwert = value; } }
        public double? maxWert { get { return maxwert; } set { maxwert = value; } }
    }

    /// <summary>
    /// Die Prüfschritte einer Prüfdefinition, nach Schritt-ID.
    /// </summary>
    public class PruefDefinitionSchrittCollection : Dictionary<int, PruefDefinitionSchritt>
    {
        /// <summary>
        /// Die Schritte nach Reihenfolge (bei gleicher Reihenfolge nach ID).
        /// </summary>
        public List<PruefDefinitionSchritt> ValuesSorted
        {
            get
            {
                // Copies the values into a new list, so sorting never touches the dictionary and
                // callers may change the result.
                List<PruefDefinitionSchritt> result = new List<PruefDefinitionSchritt>(this.Values);
                result.Sort(delegate(PruefDefinitionSchritt x, PruefDefinitionSchritt y)
                {
                    int c = x.Reihenfolge.CompareTo(y.Reihenfolge);
                    // ID breaks ties and fixes the order; for example, (ID 7, order 1), (ID 3,
                    // order 2) and (ID 5, order 2) come out as 7, 3, 5.
                    return c != 0 ? c : x.ID.CompareTo(y.ID);
                });
                return result;
            }
        }

        /// <summary>
        /// Die Prüfverfahren der Schritte, jedes einmal, in der Reihenfolge ihres ersten Schritts.
        /// </summary>
        public List<string> PruefVerfahren
        {
            get
            {
                List<string> result = new List<string>();
                foreach (PruefDefinitionSchritt s in ValuesSorted)
                {
                    // null and an empty procedure are treated as the same entry.
                    string verfahren = s.Pruefverfahren ?? string.Empty;
                    // Contains keeps only the first occurrence, so procedures A, B, A in step
                    // order give A, B.
                    if (!result.Contains(verfahren)) result.Add(verfahren);
                }
                return result;
            }
        }

        /// <summary>
        /// Die Schritte eines Prüfverfahrens.
        /// </summary>
        public PruefDefinitionSchrittCollection ValuesByVerfahren(string pVerfahren)
        {
            PruefDefinitionSchrittCollection result = new PruefDefinitionSchrittCollection();
            // Walks the unsorted values. The result holds the same step objects, not copies; a
            // caller that needs order reads the result's ValuesSorted.
            foreach (PruefDefinitionSchritt s in this.Values)
                if ((s.Pruefverfahren ?? string.Empty) == (pVerfahren ?? string.Empty)) result.Add(s.ID, s);
            return result;
        }
    }
}
