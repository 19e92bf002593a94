using System;
using System.Collections.Generic;

namespace ZenraVo.BLL
{
    /// <summary>
    /// Standorte nach ID. Mobile/Stationaere trennen nach dem CodeFlag der Definition ("M"/"S").
    /// </summary>
    public class StandortDictionary : StammdatenDictionary<StandortDictionary, Standort, StandortDictionary.StandortEventArgs>
    {
        public class StandortEventArgs : EventArgs
        {
            private Standort standort;
            public Standort Standort { get { return standort; } }
            public StandortEventArgs(Standort pStandort) { standort = pStandort; }
        }

        protected override StandortEventArgs CreateArgs(Standort item) { return new StandortEventArgs(item); }
        protected override int KeyOf(Standort item) { return item.ID; }

        protected override void Hook(Standort item, bool pAdd)
        {
            if (pAdd) item.OnChanged += OnItemChanged; else item.OnChanged -= OnItemChanged;
        }

        /// <summary>
        /// Fügt den Standort hinzu; ein schon enthaltener wird übersprungen (die Containerbeladung fügt den
        /// Containerstandort und die Liste aus getStandorteBerechtigt hinzu, die ihn und Doppelte enthält).
        /// </summary>
        public new void Add(int id, Standort pStandort)
        {
            if (!Contains(id)) base.Add(id, pStandort);
        }

        /// <summary>Fügt den Standort und alle seine Unterstandorte hinzu; schon enthaltene werden übersprungen.</summary>
        public void AddStandortRek(int id, Standort pStandort)
        {
            if (!Contains(id)) Add(id, pStandort);
            if (pStandort.Childs != null)
                foreach (Standort child in pStandort.Childs.Values) AddStandortRek(child.ID, child);
        }

        private static bool hatCodeFlag(Standort s, string pCodeFlag)
        {
            return s.Definition != null && s.Definition.CodeFlag != null && s.Definition.CodeFlag.ToUpper() == pCodeFlag;
        }

        public StandortDictionary Mobile { get { return Where(delegate(Standort s) { return hatCodeFlag(s, "M"); }); } }
        public StandortDictionary Stationaere { get { return Where(delegate(Standort s) { return hatCodeFlag(s, "S"); }); } }

        public StandortDictionary ValuesByDefinition(StandortDefinition pDefinition)
        {
            return Where(delegate(Standort s) { return s.Definition != null && s.Definition.ID == pDefinition.ID; });
        }

        public StandortDictionary ValuesByDefinitionen(StandortDefinitionCollection pDefinitionen)
        {
            return Where(delegate(Standort s) { return s.Definition != null && pDefinitionen.Contains(s.Definition.ID); });
        }

        public StandortDictionary ValuesByAttribute(string pAttribut)
        {
            return Where(delegate(Standort s) { return s.Attribute != null && s.Attribute.Contains(pAttribut); });
        }

        public new StandortDictionary get_Values_Berechtigt(Rights pRights) { return ValuesBerechtigt(pRights); }

        /// <summary>
        /// Die Standorte, die zum Suchtext passen, samt ihren übergeordneten Standorten (damit der Baum
        /// sie von der Wurzel her zeigen kann). "%" am Anfang sucht im Namen, sonst zählt der Anfang des
        /// Namens, der ganze Barcode oder der Anfang des Containernamens.
        /// </summary>
        public StandortDictionary Filter(string pFilter)
        {
            string filter = pFilter.Trim().ToUpper();
            StandortDictionary result = View();
            foreach (Standort s in Values)
            {
                bool passt;
                if (filter.StartsWith("%"))
                    passt = s.Bezeichnung.ToUpper().Contains(filter.Substring(1)) || (s.IstContainer && s.Container[0].Bezeichnung.ToUpper().Contains(filter.Substring(1)));
                else
                    passt = s.Bezeichnung.ToUpper().StartsWith(filter) || s.Barcode.ToUpper().Equals(filter) || (s.IstContainer && s.Container[0].Bezeichnung.ToUpper().StartsWith(filter));
                if (!passt) continue;
                for (Standort p = s; p != null; p = p.Parent)
                    if (!result.Contains(p.ID)) result.Add(p.ID, p);
            }
            return result;
        }
    }
}
