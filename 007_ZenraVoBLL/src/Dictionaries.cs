/*
 * Typed keyed collections for master data. Most classes derive from StammdatenDictionary and
 * supply only three hooks: the event args that wrap one item, the integer key (always the item's
 * ID), and subscribing or unsubscribing OnItemChanged on the item's Changed event. Some add
 * derived views on top, such as a sorted list or a filter by code flag.
 * StandortDefinitionFeldCollection keeps fields in level order and raises its own events. The two
 * status collections are plain containers.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace ZenraVo.BLL
{
    public class NutzungsartDictionary : StammdatenDictionary<NutzungsartDictionary, Nutzungsart, NutzungsartDictionary.NutzungsartEventArgs>
    {
        /// <summary>
        /// Carries the single item an event is about; CreateArgs builds one for a given item.
        /// </summary>
        public class NutzungsartEventArgs : EventArgs
        {
            private Nutzungsart nutzungsart;
            public Nutzungsart Nutzungsart { get { return nutzungsart; } }
            public NutzungsartEventArgs(Nutzungsart pNutzungsart) { nutzungsart = pNutzungsart; }
        }

        protected override NutzungsartEventArgs CreateArgs(Nutzungsart item) { return new NutzungsartEventArgs(item); }
        protected override int KeyOf(Nutzungsart item) { return item.ID; }
        /// <summary>
        /// pAdd true subscribes and false unsubscribes. Each subscribe needs a matching unsubscribe
        /// with the same handler, otherwise the item keeps a reference to this dictionary and its
        /// Changed events keep reaching OnItemChanged.
        /// </summary>
        protected override void Hook(Nutzungsart item, bool pAdd)
        {
            if (pAdd) item.Changed += OnItemChanged; else item.Changed -= OnItemChanged;
        }

        /// <summary>
        /// Exposes the base class's ValuesBerechtigt under this name and with the concrete
        /// dictionary type. The new modifier hides a base member of the same name, so the static
        /// type the caller holds decides which one runs.
        /// </summary>
        public new NutzungsartDictionary get_Values_Berechtigt(Rights pRights) { return ValuesBerechtigt(pRights); }
    }

    public class QualifikationsDictionary : StammdatenDictionary<QualifikationsDictionary, Qualifikation, QualifikationsDictionary.QualifikationEventArgs>
    {
        public class QualifikationEventArgs : EventArgs
        {
            private Qualifikation qualifikation;
            public Qualifikation Qualifikation { get { return qualifikation; } }
            public QualifikationEventArgs(Qualifikation pQualifikation) { qualifikation = pQualifikation; }
        }

        protected override QualifikationEventArgs CreateArgs(Qualifikation item) { return new QualifikationEventArgs(item); }
        protected override int KeyOf(Qualifikation item) { return item.ID; }
        protected override void Hook(Qualifikation item, bool pAdd)
        {
            if (pAdd) item.Changed += OnItemChanged; else item.Changed -= OnItemChanged;
        }
    }

    public class LehrgangDictionary : StammdatenDictionary<LehrgangDictionary, Lehrgang, LehrgangDictionary.LehrgangEventArgs>
    {
        public class LehrgangEventArgs : EventArgs
        {
            private Lehrgang lehrgang;
            public Lehrgang Lehrgang { get { return lehrgang; } }
            public LehrgangEventArgs(Lehrgang pLehrgang) { lehrgang = pLehrgang; }
        }

        protected override LehrgangEventArgs CreateArgs(Lehrgang item) { return new LehrgangEventArgs(item); }
        protected override int KeyOf(Lehrgang item) { return item.ID; }
        protected override void Hook(Lehrgang item, bool pAdd)
        {
            if (pAdd) item.Changed += OnItemChanged; else item.Changed -= OnItemChanged;
        }
    }

    public class FunktionDictionary : StammdatenDictionary<FunktionDictionary, Funktion, FunktionDictionary.FunktionEventArgs>
    {
        public class FunktionEventArgs : EventArgs
        {
            private Funktion funktion;
            public Funktion Funktion { get { return funktion; } }
            public FunktionEventArgs(Funktion pFunktion) { funktion = pFunktion; }
        }

        protected override FunktionEventArgs CreateArgs(Funktion item) { return new FunktionEventArgs(item); }
        protected override int KeyOf(Funktion item) { return item.ID; }
        protected override void Hook(Funktion item, bool pAdd)
        {
            if (pAdd) item.Changed += OnItemChanged; else item.Changed -= OnItemChanged;
        }
    }

    public class DienstgradDictionary : StammdatenDictionary<DienstgradDictionary, Dienstgrad, DienstgradDictionary.DienstgradEventArgs>
    {
        public class DienstgradEventArgs : EventArgs
        {
            private Dienstgrad dienstgrad;
            public Dienstgrad Dienstgrad { get { return dienstgrad; } }
            public DienstgradEventArgs(Dienstgrad pDienstgrad) { dienstgrad = pDienstgrad; }
        }

        protected override DienstgradEventArgs CreateArgs(Dienstgrad item) { return new DienstgradEventArgs(item); }
        protected override int KeyOf(Dienstgrad item) { return item.ID; }
        protected override void Hook(Dienstgrad item, bool pAdd)
        {
            if (pAdd) item.Changed += OnItemChanged; else item.Changed -= OnItemChanged;
        }

        /// <summary>
        /// A fresh list is built on every read, so sorting never reorders the dictionary, and
        /// callers may change the list freely.
        /// </summary>
        public List<Dienstgrad> ValuesSortedByRanghoehe
        {
            get
            {
                List<Dienstgrad> list = new List<Dienstgrad>();
                foreach (Dienstgrad d in Values) list.Add(d);
                // Sorts ascending by Ranghoehe, so values 3, 1, 2 come out as 1, 2, 3. List.Sort
                // is not stable, so items with equal Ranghoehe may come out in any order.
                list.Sort(delegate(Dienstgrad a, Dienstgrad b) { return a.Ranghoehe.CompareTo(b.Ranghoehe); });
                return list;
            }
        }
    }

    public class DienstgradgruppeDictionary : StammdatenDictionary<DienstgradgruppeDictionary, Dienstgradgruppe, DienstgradgruppeDictionary.DienstgradgruppeEventArgs>
    {
        public class DienstgradgruppeEventArgs : EventArgs
        {
            private Dienstgradgruppe dienstgradgruppe;
            public Dienstgradgruppe Dienstgradgruppe { get { return dienstgradgruppe; } }
            public DienstgradgruppeEventArgs(Dienstgradgruppe pDienstgradgruppe) { dienstgradgruppe = pDienstgradgruppe; }
        }

        protected override DienstgradgruppeEventArgs CreateArgs(Dienstgradgruppe item) { return new DienstgradgruppeEventArgs(item); }
        protected override int KeyOf(Dienstgradgruppe item) { return item.ID; }
        protected override void Hook(Dienstgradgruppe item, bool pAdd)
        {
            if (pAdd) item.Changed += OnItemChanged; else item.Changed -= OnItemChanged;
        }
    }

    public class PersonalDictionary : StammdatenDictionary<PersonalDictionary, Personal, PersonalDictionary.PersonalEventArgs>
    {
        public class PersonalEventArgs : EventArgs
        {
            private Personal personal;
            public Personal Personal { get { return personal; } }
            public PersonalEventArgs(Personal pPersonal) { personal = pPersonal; }
        }

        protected override PersonalEventArgs CreateArgs(Personal item) { return new PersonalEventArgs(item); }
        protected override int KeyOf(Personal item) { return item.ID; }
        protected override void Hook(Personal item, bool pAdd)
        {
            if (pAdd) item.Changed += OnItemChanged; else item.Changed -= OnItemChanged;
        }
    }

    /// <summary>Die Standortdefinitionen nach ID; Mobile/Stationaere nach CodeFlag "M"/"S".</summary>
    public class StandortDefinitionCollection : StammdatenDictionary<StandortDefinitionCollection, StandortDefinition, StandortDefinitionCollection.StandortDefinitionEventArgs>
    {
        public class StandortDefinitionEventArgs : EventArgs
        {
            private StandortDefinition standortDefinition;
            public StandortDefinition StandortDefinition { get { return standortDefinition; } }
            public StandortDefinitionEventArgs(StandortDefinition pStandortDefinition) { standortDefinition = pStandortDefinition; }
        }

        protected override StandortDefinitionEventArgs CreateArgs(StandortDefinition item) { return new StandortDefinitionEventArgs(item); }
        protected override int KeyOf(StandortDefinition item) { return item.ID; }
        protected override void Hook(StandortDefinition item, bool pAdd)
        {
            if (pAdd) item.Changed += OnItemChanged; else item.Changed -= OnItemChanged;
        }

        /// <summary>
        /// Each read calls Where with a new predicate. CodeFlag is compared after ToUpper, so both
        /// "m" and "M" count as mobile. A null CodeFlag belongs to neither Mobile nor Stationaere.
        /// </summary>
        public StandortDefinitionCollection Mobile { get { return Where(delegate(StandortDefinition d) { return d.CodeFlag != null && d.CodeFlag.ToUpper() == "M"; }); } }
        public StandortDefinitionCollection Stationaere { get { return Where(delegate(StandortDefinition d) { return d.CodeFlag != null && d.CodeFlag.ToUpper() == "S"; }); } }
    }

    /// <summary>Die Felder (Ebenen) einer Standortdefinition in ihrer Reihenfolge.</summary>
    public class StandortDefinitionFeldCollection : CollectionBase
    {
        public class StandortFeldEventArgs : EventArgs
        {
            private StandortDefinitionFeld standortDefinitionFeld;
            public StandortDefinitionFeld StandortDefinitionFeld { get { return standortDefinitionFeld; } }
            public StandortFeldEventArgs(StandortDefinitionFeld pFeld) { standortDefinitionFeld = pFeld; }
        }

        /// <summary>
        /// Both events carry the field concerned. Changed fires after every Add, Remove and
        /// updateFeld. Removed fires only on Remove, and always before Changed.
        /// </summary>
        public delegate void ChangedDelegate(object sender, StandortFeldEventArgs e);
        public delegate void RemovedDelegate(object sender, StandortFeldEventArgs e);
        public event ChangedDelegate Changed;
        public event RemovedDelegate Removed;

        /// <summary>
        /// Read-only access by position; an index outside 0 to Count-1 throws from the underlying
        /// list.
        /// </summary>
        public StandortDefinitionFeld this[int index] { get { return (StandortDefinitionFeld)List[index]; } }

        public void Add(StandortDefinitionFeld pFeld)
        {
            // The field is appended at the end, so it becomes the last level; duplicates are not
            // checked.
            List.Add(pFeld);
            if (Changed != null) Changed(this, new StandortFeldEventArgs(pFeld));
        }

        public void Remove(StandortDefinitionFeld pFeld)
        {
            // Contains and Remove compare with the field's Equals, not by ID as GetIndex does. If
            // the field is not found, nothing is removed and no event fires.
            if (!List.Contains(pFeld)) return;
            List.Remove(pFeld);
            if (Removed != null) Removed(this, new StandortFeldEventArgs(pFeld));
            if (Changed != null) Changed(this, new StandortFeldEventArgs(pFeld));
        }

        /// <summary>Ersetzt das enthaltene Feld mit derselben ID durch pFeld.</summary>
        public void updateFeld(StandortDefinitionFeld pFeld)
        {
            // The field is found by ID, so pFeld may be a different instance; it takes the old
            // field's position and therefore its level. If no field has that ID, nothing changes
            // and no event fires.
            int index = GetIndex(pFeld);
            if (index < 0) return;
            List[index] = pFeld;
            if (Changed != null) Changed(this, new StandortFeldEventArgs(pFeld));
        }

        /// <summary>Die Position des Feldes (Ebene, 0 = oberste), -1 wenn es nicht enthalten ist.</summary>
        public int GetIndex(StandortDefinitionFeld pFeld)
        {
            for (int i = 0; i < List.Count; i++)
                if (((StandortDefinitionFeld)List[i]).ID == pFeld.ID) return i;
            return -1;
        }
    }

    /// <summary>Die Inventarstatus nach CodeKey.</summary>
    public class InventarStatusDictionary : DictionaryBase
    {
        /// <summary>
        /// Backed by DictionaryBase's Hashtable, so a second Add with the same codeKey throws
        /// ArgumentException and a null key throws ArgumentNullException.
        /// </summary>
        public void Add(string codeKey, InventarStatus pStatus) { Dictionary.Add(codeKey, pStatus); }
        /// <summary>
        /// The order of Values comes from the hashtable and does not follow insertion.
        /// </summary>
        public ICollection Values { get { return Dictionary.Values; } }
    }

    /// <summary>Die Personalstatus in der Reihenfolge ihres Einlesens.</summary>
    public class PersonalStatusDictionary : List<PersonalStatus>
    {
    }
}
