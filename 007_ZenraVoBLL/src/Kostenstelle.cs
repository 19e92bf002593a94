/*
 * Holds one cost centre in memory, plus a collection of them keyed by ID. Each setter stores its
 * value and raises Changed only when the new value differs, so the constructor and assignments of
 * an equal value never raise it. KostenstelleDictionary uses Hook to attach its OnItemChanged
 * handler to an item's Changed event when pAdd is true, and to detach it otherwise.
 */
using System;

namespace ZenraVo.BLL
{
    /// <summary>
    /// Eine Kostenstelle (TBL_KOSTENSTELLEN, siehe KostenstellenDB). Ihr Barcode ist Praefix + Nummer.
    /// </summary>
    public class Kostenstelle : IHuDatenfeldType
    {
        public delegate void ChangedDelegate(object sender, EventArgs e);
        public event ChangedDelegate Changed;

        private int id;
        private string bezeichnung;
        private string nummer;
        private bool aktiv;
        private string praefix;

        public Kostenstelle(int pID, string pBezeichnung, string pNummer, bool pAktiv, string pPraefix)
        {
            id = pID;
            bezeichnung = pBezeichnung;
            nummer = pNummer;
            aktiv = pAktiv;
            praefix = pPraefix;
        }

        /// <summary>
        /// Raises Changed with empty event arguments. When no handler is attached it does nothing,
        /// so a cost centre that no dictionary has hooked changes without any notice.
        /// </summary>
        private void changed()
        {
            if (Changed != null) Changed(this, EventArgs.Empty);
        }

        public int ID { get { return id; } }

        public string Bezeichnung
        {
            get { return bezeichnung; }
            // The inequality check stops repeated assignments of the same text from raising
            // Changed. The other setters follow the same pattern.
            set { if (bezeichnung != value) { bezeichnung = value; changed(); } }
        }

        /// <summary>
        /// Returns exactly the same text as Bezeichnung; neither the number nor the prefix is
        /// added.
        /// </summary>
        public string BezeichnungKomplett { get { return bezeichnung; } }

        public string Nummer
        {
            get { return nummer; }
            set { if (nummer != value) { nummer = value; changed(); } }
        }

        public string Praefix
        {
            get { return praefix; }
            set { if (praefix != value) { praefix = value; changed(); } }
        }

        public bool Aktiv
        {
            get { return aktiv; }
            set { if (aktiv != value) { aktiv = value; changed(); } }
        }

        public override string ToString()
        {
            return bezeichnung;
        }
    }

    public class KostenstelleDictionary : StammdatenDictionary<KostenstelleDictionary, Kostenstelle, KostenstelleDictionary.KostenstelleEventArgs>
    {
        public class KostenstelleEventArgs : EventArgs
        {
            private Kostenstelle kostenstelle;
            public Kostenstelle Kostenstelle { get { return kostenstelle; } }
            public KostenstelleEventArgs(Kostenstelle pKostenstelle) { kostenstelle = pKostenstelle; }
        }

        protected override KostenstelleEventArgs CreateArgs(Kostenstelle item) { return new KostenstelleEventArgs(item); }
        protected override int KeyOf(Kostenstelle item) { return item.ID; }

        /// <summary>
        /// Every item hooked with pAdd true must later be unhooked with false. Otherwise the item's
        /// Changed event keeps a reference to this dictionary's handler.
        /// </summary>
        protected override void Hook(Kostenstelle item, bool pAdd)
        {
            if (pAdd) item.Changed += OnItemChanged; else item.Changed -= OnItemChanged;
        }

        /// <summary>
        /// The filter runs again through Where on every read and uses each item's current Aktiv
        /// value. A cost centre that is switched off after loading therefore drops out of the next
        /// result.
        /// </summary>
        public KostenstelleDictionary Aktive { get { return Where(delegate(Kostenstelle k) { return k.Aktiv; }); } }
    }
}
