/*
 * Models one department as a node with a parent link and its own child collection, plus the keyed
 * collection type used both for the whole set and for each node's children. Changes to
 * Bezeichnung, Aktiv and Parent raise Changed. A collection subscribes to that event for every
 * item it holds through its Hook override. Filter builds a sub-view containing matching
 * departments and everything above them, so the result can still be shown as a tree.
 */
using System;

namespace ZenraVo.BLL
{
    /// <summary>
    /// Eine Abteilung im Abteilungsbaum (TBL_ABTEILUNGEN, siehe AbteilungDB).
    /// </summary>
    public class Abteilung : IHuDatenfeldType
    {
        public delegate void ChangedDelegate(object sender, EventArgs e);
        /// <summary>
        /// Raised only by the three setters, and only when the new value differs from the old one.
        /// </summary>
        public event ChangedDelegate Changed;

        private int id;
        private string bezeichnung;
        private string kuerzel;
        private bool aktiv;
        /// <summary>
        /// Keeping this and the parent's Childs in agreement is left to the caller; the Parent
        /// setter does not touch any Childs collection.
        /// </summary>
        private Abteilung parent;
        private AbteilungCollection childs;

        public Abteilung(int pID, string pBezeichnung, string pKuerzel, bool pAktiv, Abteilung pParent, AbteilungCollection pChilds)
        {
            id = pID;
            bezeichnung = pBezeichnung;
            kuerzel = pKuerzel;
            aktiv = pAktiv;
            parent = pParent;
            childs = pChilds;
        }

        private void changed()
        {
            if (Changed != null) Changed(this, EventArgs.Empty);
        }

        public int ID { get { return id; } }

        public string Bezeichnung
        {
            get { return bezeichnung; }
            set { if (bezeichnung != value) { bezeichnung = value; changed(); } }
        }

        public string BezeichnungKomplett
        {
            // Joins names from the root downwards, so a department "Einkauf" under "Verwaltung"
            // gives "Verwaltung / Einkauf".
            get { return parent == null ? bezeichnung : parent.BezeichnungKomplett + " / " + bezeichnung; }
        }

        public string Kuerzel { get { return kuerzel; } }

        public bool Aktiv
        {
            get { return aktiv; }
            set { if (aktiv != value) { aktiv = value; changed(); } }
        }

        public Abteilung Parent
        {
            get { return parent; }
            set { if (parent != value) { parent = value; changed(); } }
        }

        /// <summary>
        /// A get-only property, but the collection itself can be changed; AbteilungDB adds and
        /// removes children through it.
        /// </summary>
        public AbteilungCollection Childs { get { return childs; } }

        public override string ToString()
        {
            return bezeichnung;
        }
    }

    public class AbteilungCollection : StammdatenDictionary<AbteilungCollection, Abteilung, AbteilungCollection.AbteilungenEventArgs>
    {
        public class AbteilungenEventArgs : EventArgs
        {
            private Abteilung abteilung;
            public Abteilung Abteilung { get { return abteilung; } }
            public AbteilungenEventArgs(Abteilung pAbteilung) { abteilung = pAbteilung; }
        }

        /// <summary>
        /// These overrides supply the base dictionary with the event arguments, the key (the
        /// department ID) and the event wiring for each item.
        /// </summary>
        protected override AbteilungenEventArgs CreateArgs(Abteilung item) { return new AbteilungenEventArgs(item); }
        protected override int KeyOf(Abteilung item) { return item.ID; }

        protected override void Hook(Abteilung item, bool pAdd)
        {
            // Subscribes to an item's Changed event when it is added and unsubscribes when it is
            // removed, so a removed department no longer reports to this collection.
            if (pAdd) item.Changed += OnItemChanged; else item.Changed -= OnItemChanged;
        }

        /// <summary>
        /// Returns a new collection with only the departments whose Aktiv flag is set.
        /// </summary>
        public AbteilungCollection Aktive { get { return Where(delegate(Abteilung a) { return a.Aktiv; }); } }

        /// <summary>
        /// Die Abteilungen, deren Name zum Suchtext passt ("%" am Anfang: irgendwo, sonst am Anfang),
        /// samt den übergeordneten Abteilungen.
        /// </summary>
        public AbteilungCollection Filter(string pFilter)
        {
            // Matching ignores case because both sides are upper-cased. An empty filter passes
            // every name through StartsWith, so all departments are returned.
            string filter = pFilter.Trim().ToUpper();
            AbteilungCollection result = View();
            foreach (Abteilung a in Values)
            {
                // "%LAGER" matches any name that contains "LAGER". "LAGER" only matches names that
                // begin with it. Only a leading "%" has this meaning.
                bool passt = filter.StartsWith("%") ? a.Bezeichnung.ToUpper().Contains(filter.Substring(1)) : a.Bezeichnung.ToUpper().StartsWith(filter);
                if (!passt) continue;
                // Walks from the match up to the root and adds each department not yet present, so
                // shared parents appear once.
                for (Abteilung p = a; p != null; p = p.Parent)
                    if (!result.Contains(p.ID)) result.Add(p.ID, p);
            }
            return result;
        }
    }
}
