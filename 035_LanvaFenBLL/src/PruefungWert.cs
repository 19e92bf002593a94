/*
 * Holds inspection step values as read-only records, fixed when constructed. PruefungWert carries
 * one step's stored value with its date, user ID, remarks and optional step name, and
 * PruefungWertDictionary keys these by step ID. PruefungDatumWert carries a value whose date and
 * user are already text, and its list type's Filter keeps only the entries whose date string
 * appears in a given list.
 */
using System;
using System.Collections.Generic;

namespace LanvaFen.BLL
{
    /// <summary>
    /// Der Wert eines Prüfschritts in einer Prüfung (eine Zeile aus TBL_PRUEFWERTE).
    /// </summary>
    public class PruefungWert
    {
        private int schrittID;
        /// <summary>
        /// Typed as object; when filled by GetPruefungWerte it holds the column value as read, or
        /// null where the column was NULL.
        /// </summary>
        private object wert;
        private DateTime datum;
        private int benutzerID;
        private string bemerkungen;
        /// <summary>
        /// Stays null when the five-argument constructor is used.
        /// </summary>
        private string schrittName;

        public PruefungWert(int pSchrittID, object pWert, DateTime pDatum, int pBenutzerID, string pBemerkungen)
        {
            schrittID = pSchrittID;
            wert = pWert;
            datum = pDatum;
            benutzerID = pBenutzerID;
            bemerkungen = pBemerkungen;
        }

        /// <summary>
        /// Runs the five-argument constructor first, then adds the step name.
        /// </summary>
        public PruefungWert(int pSchrittID, object pWert, DateTime pDatum, int pBenutzerID, string pBemerkungen, string pSchrittName)
            : this(pSchrittID, pWert, pDatum, pBenutzerID, pBemerkungen)
        {
            schrittName = pSchrittName;
        }

        public int SchrittID { get { return schrittID; } }
        public object Wert { get { return wert; } }
        public DateTime Datum { get { return datum; } }
        public int BenutzerID { get { return benutzerID; } }
        public string Bemerkungen { get { return bemerkungen; } }
        public string SchrittName { get { return schrittName; } }
    }

    /// <summary>
    /// Die Werte einer Prüfung, nach SchrittID.
    /// </summary>
    public class PruefungWertDictionary : Dictionary<int, PruefungWert>
    {
    }

    /// <summary>
    /// Ein Wert eines Prüfschritts mit Datum und Prüfer, für die Auswertung über mehrere Prüfungen.
    /// </summary>
    public class PruefungDatumWert
    {
        private object wert;
        /// <summary>
        /// Kept as a string, so Filter matches exact text only: the same moment written in another
        /// format does not match.
        /// </summary>
        private string datum;
        private string benutzer;
        private string schrittName;

        public PruefungDatumWert(object pWert, string pDatum, string pBenutzer, string pSchrittName)
        {
            wert = pWert;
            datum = pDatum;
            benutzer = pBenutzer;
            schrittName = pSchrittName;
        }

        public object Wert { get { return wert; } }
        public string Datum { get { return datum; } }
        public string Benutzer { get { return benutzer; } }
        public string SchrittName { get { return schrittName; } }
    }

    public class PruefungDatumWertDictionary : List<PruefungDatumWert>
    {
        /// <summary>
        /// Nur die Werte, deren Datum in der Liste steht.
        /// </summary>
        public PruefungDatumWertDictionary Filter(List<string> pDaten)
        {
            // Builds a new list and leaves this one unchanged, keeping order and duplicates. An
            // empty pDaten gives an empty result. A null date matches only if pDaten itself
            // contains null.
            PruefungDatumWertDictionary result = new PruefungDatumWertDictionary();
            foreach (PruefungDatumWert w in this)
                if (pDaten.Contains(w.Datum)) result.Add(w);
            return result;
        }
    }
}
