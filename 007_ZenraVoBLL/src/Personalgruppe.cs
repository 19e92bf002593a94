/*
 * Models a staff group as a tree node that knows its parent and holds a dictionary of its
 * children, raising Changed whenever its name or parent really changes. PersonalgruppeDictionary
 * keys the groups by ID. Through Hook, it attaches its OnItemChanged handler to each group's
 * Changed event or detaches it again.
 */
using System;

namespace ZenraVo.BLL
{
    /// <summary>
    /// Eine Personalgruppe im Gruppenbaum (pTBL_PERSONALGRUPPEN).
    /// </summary>
    public class Personalgruppe : IHuDatenfeldType
    {
        public delegate void ChangedDelegate(object sender, EventArgs e);
        /// <summary>
        /// Raised only after a setter has stored a different value, so assigning the same name or
        /// parent again raises nothing.
        /// </summary>
        public event ChangedDelegate Changed;

        private int id;
        private string bezeichnung;
        private Personalgruppe parent;
        private PersonalgruppeDictionary childs;
        /// <summary>
        /// Never assigned after this initializer, so Aktiv is always true.
        /// </summary>
        private bool aktiv = true;

        public Personalgruppe(int pID, string pBezeichnung, Personalgruppe pParent, PersonalgruppeDictionary pChilds)
        {
            id = pID;
            bezeichnung = pBezeichnung;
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
            // Compares strings by value, so assigning an equal text raises no Changed.
            set { if (bezeichnung != value) { bezeichnung = value; changed(); } }
        }

        /// <summary>
        /// Returns exactly the same text as Bezeichnung, with no parent name prefixed.
        /// </summary>
        public string BezeichnungKomplett { get { return bezeichnung; } }

        public Personalgruppe Parent
        {
            get { return parent; }
            // Personalgruppe does not overload !=, so this compares references: a different object
            // with the same ID still counts as a change.
            set { if (parent != value) { parent = value; changed(); } }
        }

        public PersonalgruppeDictionary Childs { get { return childs; } }

        /// <summary>Personalgruppen haben keinen Aktiv-Schalter in der Datenbank; sie gelten als aktiv.</summary>
        public bool Aktiv { get { return aktiv; } }

        public override string ToString()
        {
            return bezeichnung;
        }
    }

    public class PersonalgruppeDictionary : StammdatenDictionary<PersonalgruppeDictionary, Personalgruppe, PersonalgruppeDictionary.PersonalGruppeEventArgs>
    {
        public class PersonalGruppeEventArgs : EventArgs
        {
            private Personalgruppe personalgruppe;
            public Personalgruppe PersonalGruppe { get { return personalgruppe; } }
            public PersonalGruppeEventArgs(Personalgruppe pPersonalgruppe) { personalgruppe = pPersonalgruppe; }
        }

        protected override PersonalGruppeEventArgs CreateArgs(Personalgruppe item) { return new PersonalGruppeEventArgs(item); }
        protected override int KeyOf(Personalgruppe item) { return item.ID; }

        protected override void Hook(Personalgruppe item, bool pAdd)
        {
            // True attaches OnItemChanged to the group's Changed event and false detaches it.
            // Calling it twice with true for one group attaches the handler twice.
            if (pAdd) item.Changed += OnItemChanged; else item.Changed -= OnItemChanged;
        }
    }
}
