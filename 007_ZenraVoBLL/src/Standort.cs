/*
 * Holds one location node of a tree: each Standort keeps its parent and a dictionary of its
 * children. Its full name and its barcode are worked out by walking up the parent chain on every
 * read, so renaming or moving a node changes these values for its whole subtree at once. Setters
 * of the editable values raise OnChanged only when the value really differs. A node can be linked
 * to an object and can be the inside of one or more containers; whether it lies in a container is
 * found by walking up its parents.
 */
using System;
using System.Collections.Generic;

namespace ZenraVo.BLL
{
    /// <summary>
    /// Ein Standort im Standortbaum (siehe StandortBuilder). Der Barcode ist das Erkennungszeichen der
    /// Definition gefolgt von den Codes auf dem Weg von der Wurzel bis hierher, BezeichnungKomplett der
    /// Weg der Namen ("Wache / Halle / Regal").
    /// </summary>
    public class Standort : IHuDatenfeldType
    {
        public delegate void OnChangedDelegate(object sender, EventArgs e);
        public event OnChangedDelegate OnChanged;

        private int id;
        private string code;
        private string bezeichnung;
        /// <summary>
        /// Only parent links are walked by BezeichnungKomplett, Barcode and getParentContainer; a
        /// null parent marks the root.
        /// </summary>
        private Standort parent;
        private StandortDictionary childs;
        private StandortDefinition definition;
        private StandortDefinitionFeld feld;
        private bool aktiv;
        private bool istObjekt;
        private int objektID;
        private string objektBezeichnung;
        /// <summary>
        /// Starts as an empty list, so IstContainer is false until containers are assigned; the
        /// setter may replace it with null, which IstContainer also treats as no container.
        /// </summary>
        private List<Container> container = new List<Container>();
        private List<string> attribute;

        public Standort(int pID, string pCode, string pBezeichnung, Standort pParent, StandortDictionary pChilds, StandortDefinition pDefinition, StandortDefinitionFeld pFeld, bool pAktiv, bool pGekoppelt, List<string> pAttribute)
        {
            id = pID;
            code = pCode;
            bezeichnung = pBezeichnung;
            parent = pParent;
            childs = pChilds;
            definition = pDefinition;
            feld = pFeld;
            aktiv = pAktiv;
            istObjekt = pGekoppelt;
            attribute = pAttribute;
        }

        /// <summary>
        /// Called by the setters only after the field has been updated, so handlers read the new
        /// value.
        /// </summary>
        private void changed()
        {
            if (OnChanged != null) OnChanged(this, EventArgs.Empty);
        }

        public int ID { get { return id; } }

        public string Code
        {
            get { return code; }
            set { if (code != value) { code = value; changed(); } }
        }

        public string Bezeichnung
        {
            get { return bezeichnung; }
            set { if (bezeichnung != value) { bezeichnung = value; changed(); } }
        }

        public string BezeichnungKomplett
        {
            get { return parent == null ? bezeichnung : parent.BezeichnungKomplett + " / " + bezeichnung; }
        }

        public string Barcode
        {
            // Only the root adds the definition's Erkennungszeichen; every lower level appends
            // just its own code, and the definitions of lower nodes are never read here. Example:
            // a root with prefix "A" and code "01" gives "A01", and its child with code "05" gives
            // "A0105". A root without a definition starts from an empty string.
            get
            {
                if (parent != null) return parent.Barcode + code;
                return (definition == null ? "" : definition.Erkennungszeichen) + code;
            }
        }

        public Standort Parent
        {
            get { return parent; }
            set { if (parent != value) { parent = value; changed(); } }
        }

        public StandortDictionary Childs { get { return childs; } }

        /// <summary>Alle Standorte unterhalb dieses Standorts.</summary>
        public StandortDictionary ChildsRekursiv
        {
            get
            {
                // Each direct child is handed to AddStandortRek with its ID; this loop does not
                // add the node itself.
                StandortDictionary result = StandortDictionary.View();
                foreach (Standort child in childs.Values) result.AddStandortRek(child.ID, child);
                return result;
            }
        }

        /// <summary>Die IDs aller Standorte unterhalb als kommagetrennte Liste, null ohne Unterstandorte.</summary>
        public string ChildIDs
        {
            get
            {
                // Direct children are checked first, so a leaf returns null instead of an empty
                // list; a null childs dictionary is also treated as a leaf.
                if (childs == null || childs.Count == 0) return null;
                return ChildsRekursiv.GetCSV();
            }
        }

        public StandortDefinition Definition { get { return definition; } }
        public StandortDefinitionFeld Feld { get { return feld; } }

        public bool Aktiv
        {
            get { return aktiv; }
            set { if (aktiv != value) { aktiv = value; changed(); } }
        }

        /// <summary>Ist mit dem Standort ein Objekt gekoppelt?</summary>
        public bool IstObjekt
        {
            get { return istObjekt; }
            set { if (istObjekt != value) { istObjekt = value; changed(); } }
        }

        public int ObjektID
        {
            get { return objektID; }
            set { objektID = value; }
        }

        public string ObjektBezeichnung
        {
            get { return objektBezeichnung; }
            set { if (objektBezeichnung != value) { objektBezeichnung = value; changed(); } }
        }

        /// <summary>Die Container, deren Inneres dieser Standort ist.</summary>
        public List<Container> Container
        {
            get { return container; }
            set { container = value; }
        }

        public bool IstContainer
        {
            get { return container != null && container.Count > 0; }
        }

        /// <summary>Liegt der Standort (mittelbar) in einem Container?</summary>
        public bool IsParentContainer()
        {
            // Looks at this node's ancestors only, never at the node itself.
            return getParentContainer(this) != null;
        }

        /// <summary>Der nächste übergeordnete Standort von pStandort, der ein Container ist, sonst null.</summary>
        public Standort getParentContainer(Standort pStandort)
        {
            // The loop starts at the parent, so pStandort being a container itself does not count.
            // The first container found going up wins: a Regal in container Halle, which is in
            // container Wache, returns Halle.
            for (Standort s = pStandort.Parent; s != null; s = s.Parent)
                if (s.IstContainer) return s;
            return null;
        }

        public List<string> Attribute { get { return attribute; } }

        public override string ToString()
        {
            return bezeichnung;
        }
    }
}
