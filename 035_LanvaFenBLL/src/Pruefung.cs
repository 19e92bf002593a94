using System;
using System.Collections.Generic;
using ZenraVo.BLL;

namespace LanvaFen.BLL
{
    /// <summary>
    /// Eine Prüfung eines Inventars nach einer Prüfdefinition (eine Zeile aus TBL_PRUEFUNGEN).
    /// </summary>
    public class Pruefung
    {
        /// <summary>
        /// In_Arbeit, Abgeschlossen_OK und Abgeschlossen_Nicht_OK sind die Werte der Spalte Status
        /// (0, 1, 2). Anstehend gilt für eine angelegte, noch nicht bearbeitete Prüfung; Bestanden und
        /// Fehler setzt der Abschlussdialog, bevor die Prüfung neu geladen wird.
        /// </summary>
        public enum Status { In_Arbeit = 0, Abgeschlossen_OK = 1, Abgeschlossen_Nicht_OK = 2, Anstehend = 3, Bestanden = 4, Fehler = 5 }

        private int id;
        private Inventar inventar;
        private PruefDefinition pruefDefinition;
        private DateTime datum;
        private Benutzer benutzer;
        private Status myStatus;
        private DateTime? naechsterPrueftermin;
        private string bemerkung;
        private int benoetigteZeit;
        private PruefungWertDictionary pruefWerte = new PruefungWertDictionary();

        public Pruefung(int pID, Inventar pInventar, PruefDefinition pPruefDefinition, DateTime pDatum, Benutzer pBenutzer, Status pStatus, DateTime? pNaechsterPrueftermin)
        {
            id = pID;
            inventar = pInventar;
            pruefDefinition = pPruefDefinition;
            datum = pDatum;
            benutzer = pBenutzer;
            myStatus = pStatus;
            naechsterPrueftermin = pNaechsterPrueftermin;
        }

        public int ID { get { return id; } }
        public Inventar Inventar { get { return inventar; } }
        public PruefDefinition PruefDefinition { get { return pruefDefinition; } }
        public DateTime Datum { get { return datum; } set { datum = value; } }
        public Benutzer Benutzer { get { return benutzer; } set { benutzer = value; } }
        public Status MyStatus { get { return myStatus; } set { myStatus = value; } }
        public DateTime? NaechsterPrueftermin { get { return naechsterPrueftermin; } set { naechsterPrueftermin = value; } }
        public string Bemerkung { get { return bemerkung; } set { bemerkung = value; } }
        public int BenoetigteZeit { get { return benoetigteZeit; } set { benoetigteZeit = value; } }
        public PruefungWertDictionary PruefWerte { get { return pruefWerte; } set { pruefWerte = value; } }

        /// <summary>
        /// Abgeschlossen ist eine Prüfung mit gutem oder schlechtem Ergebnis.
        /// </summary>
        internal bool IstAbgeschlossen
        {
            get
            {
                return myStatus == Status.Abgeschlossen_OK || myStatus == Status.Abgeschlossen_Nicht_OK
                    || myStatus == Status.Bestanden || myStatus == Status.Fehler;
            }
        }
    }

    /// <summary>
    /// Liste von Prüfungen, z. B. aller Prüfungen eines Inventars.
    /// </summary>
    public class PruefungList : List<Pruefung>
    {
        /// <summary>
        /// Die Prüfung mit dem spätesten Datum (bei gleichem Datum die zuletzt angelegte), null bei
        /// einer leeren Liste.
        /// </summary>
        public Pruefung ZuletztBearbeitet
        {
            get
            {
                Pruefung result = null;
                foreach (Pruefung p in this)
                {
                    if (result == null || p.Datum > result.Datum || (p.Datum == result.Datum && p.ID > result.ID))
                        result = p;
                }
                return result;
            }
        }

        public PruefungList Abgeschlossene
        {
            get
            {
                PruefungList result = new PruefungList();
                foreach (Pruefung p in this)
                    if (p.IstAbgeschlossen) result.Add(p);
                return result;
            }
        }

        public PruefungList ByDefinition(PruefDefinition pDefinition)
        {
            PruefungList result = new PruefungList();
            foreach (Pruefung p in this)
                if (p.PruefDefinition != null && pDefinition != null && p.PruefDefinition.ID == pDefinition.ID) result.Add(p);
            return result;
        }
    }

    /// <summary>
    /// Ordnet Prüfungen nach Datum, aufsteigend oder (false) absteigend.
    /// </summary>
    public class PruefungComparerDatum : IComparer<Pruefung>
    {
        private bool aufsteigend;

        public PruefungComparerDatum(bool pAufsteigend)
        {
            aufsteigend = pAufsteigend;
        }

        public int Compare(Pruefung x, Pruefung y)
        {
            int result = x.Datum.CompareTo(y.Datum);
            return aufsteigend ? result : -result;
        }
    }
}
