/*
 * Defines the node type for the address type tree, its keyed collection, and a plain address
 * holding an ID and a name. Unlike Abteilung, Adressentyp raises no change events, and its setters
 * only assign. The dictionary therefore overrides only argument creation and the key, and keeps
 * the base Hook behaviour.
 */
using System;

namespace ZenraVo.BLL
{
    /// <summary>Ein Adressentyp im Typenbaum (aTBL_ADRESSENTYP, siehe AdressentypDB).</summary>
    public class Adressentyp : IHuDatenfeldType
    {
        private int id;
        private string bezeichnung;
        private Adressentyp parent;
        /// <summary>
        /// Filled by whoever builds the tree. Changing Parent never updates this collection or the
        /// old parent's collection.
        /// </summary>
        private AdressentypDictionary childs;

        public Adressentyp(int pID, string pBezeichnung, Adressentyp pParent, AdressentypDictionary pChilds)
        {
            id = pID;
            bezeichnung = pBezeichnung;
            parent = pParent;
            childs = pChilds;
        }

        public int ID { get { return id; } }
        public string Bezeichnung { get { return bezeichnung; } set { bezeichnung = value; } }
        /// <summary>
        /// Built from the root down, separated by " / ". For example, a type "Lieferant" under
        /// "Extern" gives "Extern / Lieferant".
        /// </summary>
        public string BezeichnungKomplett { get { return parent == null ? bezeichnung : parent.BezeichnungKomplett + " / " + bezeichnung; } }
        public Adressentyp Parent { get { return parent; } set { parent = value; } }
        public AdressentypDictionary Childs { get { return childs; } }

        public override string ToString() { return bezeichnung; }
    }

    public class AdressentypDictionary : StammdatenDictionary<AdressentypDictionary, Adressentyp, AdressentypDictionary.AdressentypEventArgs>
    {
        public class AdressentypEventArgs : EventArgs
        {
            private Adressentyp adressentyp;
            public Adressentyp Adressentyp { get { return adressentyp; } }
            public AdressentypEventArgs(Adressentyp pAdressentyp) { adressentyp = pAdressentyp; }
        }

        protected override AdressentypEventArgs CreateArgs(Adressentyp item) { return new AdressentypEventArgs(item); }
        /// <summary>
        /// Items are keyed by their ID, so two types with the same ID cannot both be held.
        /// </summary>
        protected override int KeyOf(Adressentyp item) { return item.ID; }
    }

    /// <summary>Eine Adresse (aTBL_ADRESSEN).</summary>
    public class Adresse
    {
        /// <summary>
        /// Both fields are set only in the constructor and have no setters.
        /// </summary>
        private int id;
        private string bezeichnung;

        public Adresse(int pID, string pBezeichnung)
        {
            id = pID;
            bezeichnung = pBezeichnung;
        }

        public int ID { get { return id; } }
        public string Bezeichnung { get { return bezeichnung; } }

        public override string ToString() { return bezeichnung; }
    }
}
