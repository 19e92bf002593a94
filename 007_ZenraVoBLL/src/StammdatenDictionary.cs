using System;
using System.Collections;
using System.Collections.Generic;

namespace ZenraVo.BLL
{
    /// <summary>
    /// Gemeinsame Grundlage der Stammdaten-Dictionaries (Standorte, Warengruppen, Abteilungen ...):
    /// Schlüssel ist die ID, Added/Removed melden Einfügen und Entfernen, Changed meldet die Änderung
    /// eines enthaltenen Objekts. Ein unbekannter Schlüssel liefert null (Hashtable).
    /// </summary>
    public abstract class StammdatenDictionary<TSelf, T, TArgs> : DictionaryBase
        where TSelf : StammdatenDictionary<TSelf, T, TArgs>, new()
        where T : class
        where TArgs : EventArgs
    {
        public delegate void AddedDelegate(object sender, TArgs e);
        public delegate void RemovedDelegate(object sender, TArgs e);
        public delegate void ChangedDelegate(object sender, TArgs e);
        public delegate void RefreshedDelegate(object sender, ForceRefreshEventArgs e);
        public event AddedDelegate Added;
        public event RemovedDelegate Removed;
        public event ChangedDelegate Changed;
        public event RefreshedDelegate Refreshed;

        public class ForceRefreshEventArgs : EventArgs
        {
            private bool force;
            public bool Force { get { return force; } }
            public ForceRefreshEventArgs(bool pForce) { force = pForce; }
        }

        /// <summary>Erzeugt die EventArgs mit dem betroffenen Objekt.</summary>
        protected abstract TArgs CreateArgs(T item);
        /// <summary>Die ID, unter der ein Objekt abgelegt ist.</summary>
        protected abstract int KeyOf(T item);
        /// <summary>Meldet sich beim Changed des Objekts an (pAdd) oder ab.</summary>
        protected virtual void Hook(T item, bool pAdd) { }

        public T this[int id]
        {
            get { return (T)Dictionary[id]; }
            set { Dictionary[id] = value; }
        }

        public T Get(int id) { return this[id]; }

        /// <summary>Gefilterte Sichten (Where) melden sich nicht beim Objekt an.</summary>
        private bool relay = true;

        public void Add(int id, T item)
        {
            Dictionary.Add(id, item);
            if (item != null && relay) Hook(item, true);
            if (Added != null) Added(this, CreateArgs(item));
        }

        public void Remove(int id)
        {
            T item = this[id];
            Dictionary.Remove(id);
            if (item == null) return;
            if (relay) Hook(item, false);
            if (Removed != null) Removed(this, CreateArgs(item));
        }

        public void Remove(T item)
        {
            if (item != null) Remove(KeyOf(item));
        }

        public bool Contains(int id) { return Dictionary.Contains(id); }

        public ICollection Keys { get { return Dictionary.Keys; } }
        /// <summary>Die Werte (eine Kopie, in Hashtable-Reihenfolge).</summary>
        public List<T> Values
        {
            get
            {
                List<T> list = new List<T>();
                foreach (T item in Dictionary.Values) list.Add(item);
                return list;
            }
        }

        /// <summary>Die Werte nach BezeichnungKomplett (sonst ToString) sortiert.</summary>
        public List<T> ValuesSorted
        {
            get
            {
                List<T> list = Values;
                list.Sort(delegate(T a, T b) { return string.Compare(SortText(a), SortText(b), StringComparison.CurrentCultureIgnoreCase); });
                return list;
            }
        }

        private static string SortText(T item)
        {
            IHuDatenfeldType typ = item as IHuDatenfeldType;
            if (typ != null) return typ.BezeichnungKomplett;
            return item == null ? null : item.ToString();
        }

        /// <summary>Die IDs als kommagetrennte Liste, z.B. "3,17".</summary>
        public string GetCSV()
        {
            List<string> ids = new List<string>();
            foreach (object key in Dictionary.Keys) ids.Add(key.ToString());
            return string.Join(",", ids.ToArray());
        }

        /// <summary>true, wenn beide dieselben IDs enthalten.</summary>
        public bool IstGleich(TSelf other)
        {
            if (other == null || other.Count != Count) return false;
            foreach (object key in Dictionary.Keys)
                if (!other.Dictionary.Contains(key)) return false;
            return true;
        }

        /// <summary>Ein neues Dictionary als Sicht: es meldet sich nicht bei den Objekten an.</summary>
        internal static TSelf View()
        {
            TSelf result = new TSelf();
            result.relay = false;
            return result;
        }

        /// <summary>Ein neues Dictionary mit den Objekten, für die pWhere gilt.</summary>
        protected TSelf Where(Predicate<T> pWhere)
        {
            TSelf result = View();
            foreach (DictionaryEntry entry in Dictionary)
                if (pWhere((T)entry.Value)) result.Add((int)entry.Key, (T)entry.Value);
            return result;
        }

        /// <summary>Die Objekte, auf die der Benutzer das Recht pRightCodeKey hat (Rechtetyp "ZenraVo.BLL.&lt;Typ&gt;").</summary>
        public TSelf ValuesBerechtigt(Rights pRights, string pRightCodeKey)
        {
            string rightType = "ZenraVo.BLL." + typeof(T).Name;
            return Where(delegate(T item) { return pRights.hasObjectRight(rightType, pRightCodeKey, KeyOf(item).ToString()); });
        }

        public TSelf ValuesBerechtigt(Rights pRights) { return ValuesBerechtigt(pRights, "open"); }
        public TSelf Values_Berechtigt(Rights pRights) { return ValuesBerechtigt(pRights, "open"); }

        public List<T> get_Values_Berechtigt(Rights pRights, string pRightCodeKey)
        {
            return ValuesBerechtigt(pRights, pRightCodeKey).ValuesSorted;
        }

        public List<T> get_Values_Berechtigt(Rights pRights) { return get_Values_Berechtigt(pRights, "open"); }

        /// <summary>Bittet die Besitzer (Refreshed), das Dictionary neu zu laden.</summary>
        public void Refresh(bool pForce)
        {
            if (Refreshed != null) Refreshed(this, new ForceRefreshEventArgs(pForce));
        }

        protected void OnItemChanged(object sender, EventArgs e)
        {
            if (Changed != null) Changed(this, CreateArgs((T)sender));
        }

        protected override void OnClear()
        {
            if (relay) foreach (object item in Dictionary.Values) if (item != null) Hook((T)item, false);
        }
    }
}
