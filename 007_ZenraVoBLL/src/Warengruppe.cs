/*
 * Represents a product group as a node in a tree, with a parent link, a child dictionary,
 * attribute codes, a GWG flag and a useful life in years. WarengruppeDictionary is the keyed
 * collection that holds such nodes. The setters and the two Change methods raise Changed, and the
 * dictionary subscribes to that event for every item it holds, so a change on any group reaches
 * the collection's OnItemChanged. Subtree sets are collected by recursion over Childs. Filter
 * results keep each hit's ancestors, so the result still forms connected paths down from the
 * roots.
 */
using System;
using System.Collections.Generic;

namespace ZenraVo.BLL
{
    /// <summary>
    /// Eine Warengruppe im Warengruppenbaum (TBL_WARENGRUPPEN, siehe WarengruppeDB).
    /// BezeichnungKomplett ist der Weg der Namen von der Wurzel her.
    /// </summary>
    public class Warengruppe : IHuDatenfeldType
    {
        public delegate void ChangedDelegate(object sender, EventArgs e);
        /// <summary>
        /// Raised only when a setter really changes a value or when one of the Change methods is
        /// called.
        /// </summary>
        public event ChangedDelegate Changed;

        private int id;
        private string bezeichnung;
        private string code;
        private bool aktiv;
        private Warengruppe parent;
        private WarengruppeDictionary childs;
        private List<string> attribute;
        private bool gwg;
        private int nutzungsdauer;

        public Warengruppe(int pID, string pBezeichnung, string pCode, bool pAktiv, Warengruppe pParent, WarengruppeDictionary pChilds, List<string> pAttribute, bool pGWG, int pNutzungsdauer)
        {
            id = pID;
            bezeichnung = pBezeichnung;
            code = pCode;
            aktiv = pAktiv;
            parent = pParent;
            childs = pChilds;
            attribute = pAttribute;
            gwg = pGWG;
            nutzungsdauer = pNutzungsdauer;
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
            get { return parent == null ? bezeichnung : parent.BezeichnungKomplett + " / " + bezeichnung; }
        }

        /// <summary>Die Kennung (Kurzbezeichnung).</summary>
        public string Code
        {
            get { return code; }
            set { if (code != value) { code = value; changed(); } }
        }

        public bool Aktiv
        {
            get { return aktiv; }
            set { if (aktiv != value) { aktiv = value; changed(); } }
        }

        public Warengruppe Parent
        {
            get { return parent; }
            set { if (parent != value) { parent = value; changed(); } }
        }

        public WarengruppeDictionary Childs { get { return childs; } }

        /// <summary>Diese Warengruppe mit allen Unterwarengruppen.</summary>
        public WarengruppeDictionary ChildsRek
        {
            get
            {
                WarengruppeDictionary result = WarengruppeDictionary.View();
                // addRek adds this group first and then every descendant, depth first, so the
                // result always contains at least this group.
                addRek(result, this);
                return result;
            }
        }

        private static void addRek(WarengruppeDictionary pResult, Warengruppe pWarengruppe)
        {
            // The Contains check skips an ID that is already present, so each ID is added once;
            // the recursion still goes into that group's children.
            if (!pResult.Contains(pWarengruppe.ID)) pResult.Add(pWarengruppe.ID, pWarengruppe);
            foreach (Warengruppe child in pWarengruppe.Childs.Values) addRek(pResult, child);
        }

        /// <summary>Die IDs aller Unterwarengruppen als kommagetrennte Liste, null ohne Unterwarengruppen.</summary>
        public string ChildIDs
        {
            get
            {
                // A leaf returns null rather than an empty list. Otherwise the group's own ID,
                // which ChildsRek includes, is removed so that only descendants remain. Example:
                // group 4 with child 7 and grandchild 9 gives the IDs 7 and 9.
                if (childs == null || childs.Count == 0) return null;
                WarengruppeDictionary rek = ChildsRek;
                rek.Remove(id);
                return rek.GetCSV();
            }
        }

        public List<string> Attribute { get { return attribute; } }

        public bool isGWG
        {
            get { return gwg; }
            set { if (gwg != value) { gwg = value; changed(); } }
        }

        /// <summary>Nutzungsdauer in Jahren.</summary>
        public int Nutzungsdauer
        {
            get { return nutzungsdauer; }
            set { if (nutzungsdauer != value) { nutzungsdauer = value; changed(); } }
        }

        /// <summary>Die Zuordnung der Maske pMaskenID zu dieser Warengruppe hat sich geändert: meldet Changed.</summary>
        public void ChangeMaskenzuordnung(int pMaskenID)
        {
            // pMaskenID is not used; the call only raises Changed so that holders of the group are
            // notified.
            changed();
        }

        /// <summary>Die Zuordnung der Prüfdefinitionen hat sich geändert: meldet Changed.</summary>
        public void ChangePruefdefinitionZuordnung()
        {
            changed();
        }

        public override string ToString()
        {
            return bezeichnung;
        }
    }

    public class WarengruppeDictionary : StammdatenDictionary<WarengruppeDictionary, Warengruppe, WarengruppeDictionary.WarengruppeEventArgs>
    {
        public class WarengruppeEventArgs : EventArgs
        {
            private Warengruppe warengruppe;
            public Warengruppe Warengruppe { get { return warengruppe; } }
            public WarengruppeEventArgs(Warengruppe pWarengruppe) { warengruppe = pWarengruppe; }
        }

        protected override WarengruppeEventArgs CreateArgs(Warengruppe item) { return new WarengruppeEventArgs(item); }
        protected override int KeyOf(Warengruppe item) { return item.ID; }

        protected override void Hook(Warengruppe item, bool pAdd)
        {
            // Subscribes when pAdd is true and unsubscribes otherwise, so a group that leaves the
            // dictionary no longer reports its changes to it.
            if (pAdd) item.Changed += OnItemChanged; else item.Changed -= OnItemChanged;
        }

        public WarengruppeDictionary ByAttribut(string pAttribut)
        {
            // Groups without an attribute list never match, and the code comparison is exact and
            // case-sensitive.
            return Where(delegate(Warengruppe w) { return w.Attribute != null && w.Attribute.Contains(pAttribut); });
        }

        /// <summary>Die Warengruppen, die mindestens eines der Attribute haben.</summary>
        public WarengruppeDictionary ByAttributes(List<string> pAttribute)
        {
            // Matches when any of the group's attribute codes is in pAttribute; an empty
            // pAttribute matches nothing.
            return Where(delegate(Warengruppe w) { return w.Attribute != null && w.Attribute.Exists(delegate(string a) { return pAttribute.Contains(a); }); });
        }

        public string GetCSVBerechtigt(Rights pRights)
        {
            // Only the groups returned by ValuesBerechtigt for pRights go into the list.
            return ValuesBerechtigt(pRights).GetCSV();
        }

        /// <summary>
        /// Die Warengruppen, deren Name (mit "%" am Anfang: irgendwo, sonst am Anfang) oder Kennung zum
        /// Suchtext passt, samt den übergeordneten Warengruppen.
        /// </summary>
        public WarengruppeDictionary Filter(string pFilter)
        {
            // The search text and the names are compared in upper case, so matching ignores case.
            // A leading "%" switches from prefix match to contains match and is cut off, and Code
            // is checked only in prefix mode. Example: "%HAL" finds "Werkhalle", while "hal" finds
            // "Halle" but not "Werkhalle".
            string filter = pFilter.Trim().ToUpper();
            WarengruppeDictionary result = View();
            foreach (Warengruppe w in Values)
            {
                bool passt = filter.StartsWith("%")
                    ? w.Bezeichnung.ToUpper().Contains(filter.Substring(1))
                    : w.Bezeichnung.ToUpper().StartsWith(filter) || (w.Code != null && w.Code.ToUpper().StartsWith(filter));
                if (!passt) continue;
                // Walks from the hit up to the root and adds every group not yet in the result. A
                // hit deep in the tree brings its whole ancestor path along, and ancestors shared
                // by several hits are added only once.
                for (Warengruppe p = w; p != null; p = p.Parent)
                    if (!result.Contains(p.ID)) result.Add(p.ID, p);
            }
            return result;
        }
    }
}
