/*
 * Keeps Buchungsarten keyed by ID on top of StammdatenDictionary and merges its three events,
 * Added, Removed and Changed, into one OnChanged that carries no item. Hook links each held item's
 * own Changed event to the base's OnItemChanged. Filter builds a narrower dictionary through the
 * base's Where.
 */
using System;
using System.Collections.Generic;
using ZenraVo.BLL;

namespace TalviTec.BLL
{
    /// <summary>
    /// Die Buchungsarten (MOD_BUCHUNGSARTEN) nach ID; OnChanged meldet jede Änderung des Inhalts.
    /// </summary>
    public class BuchungsartDictionary : StammdatenDictionary<BuchungsartDictionary, Buchungsart, BuchungsartDictionary.BuchungsartEventArgs>
    {
        public class BuchungsartEventArgs : EventArgs
        {
            private Buchungsart buchungsart;
            public Buchungsart Buchungsart { get { return buchungsart; } }
            public BuchungsartEventArgs(Buchungsart pBuchungsart) { buchungsart = pBuchungsart; }
        }

        public delegate void OnChangedDelegate(object sender, EventArgs e);
        public event OnChangedDelegate OnChanged;

        public BuchungsartDictionary()
        {
            // These are wired in the constructor, so every instance forwards all three events from
            // the start. A listener that needs the affected item has to use the base events
            // instead.
            Added += delegate(object sender, BuchungsartEventArgs e) { raiseOnChanged(); };
            Removed += delegate(object sender, BuchungsartEventArgs e) { raiseOnChanged(); };
            Changed += delegate(object sender, BuchungsartEventArgs e) { raiseOnChanged(); };
        }

        private void raiseOnChanged()
        {
            if (OnChanged != null) OnChanged(this, EventArgs.Empty);
        }

        protected override BuchungsartEventArgs CreateArgs(Buchungsart item) { return new BuchungsartEventArgs(item); }
        /// <summary>
        /// The key must be the item's ID, the same value BuchungsartDB uses when adding.
        /// </summary>
        protected override int KeyOf(Buchungsart item) { return item.ID; }

        protected override void Hook(Buchungsart item, bool pAdd)
        {
            // pAdd true subscribes and false unsubscribes, so an item that has been removed no
            // longer reaches this dictionary.
            if (pAdd) item.Changed += OnItemChanged; else item.Changed -= OnItemChanged;
        }

        /// <summary>Die Buchungsarten, deren Bezeichnung den Text enthält (leerer Text: alle).</summary>
        public BuchungsartDictionary Filter(string pFilter)
        {
            // The match ignores case under the current culture, so "zeit" matches "Arbeitszeit".
            // IndexOf with an empty text returns 0, so every item that has a Bezeichnung passes,
            // while an item whose Bezeichnung is null never does.
            return Where(delegate(Buchungsart ba) { return ba.Bezeichnung != null && ba.Bezeichnung.IndexOf(pFilter, StringComparison.CurrentCultureIgnoreCase) >= 0; });
        }
    }
}
