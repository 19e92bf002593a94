/*
 * Holds Planstelle objects keyed by their ID. It supplies the generic StammdatenDictionary base
 * with event arguments that wrap one Planstelle.
 */
using System;

namespace ZenraVo.BLL
{
    /// <summary>Die Planstellen (pTBL_PLANSTELLEN) nach ID.</summary>
    public class PlanstellenDictionary : StammdatenDictionary<PlanstellenDictionary, Planstelle, PlanstellenDictionary.PlanstelleEventArgs>
    {
        public class PlanstelleEventArgs : EventArgs
        {
            private Planstelle planstelle;
            public Planstelle Planstelle { get { return planstelle; } }
            public PlanstelleEventArgs(Planstelle pPlanstelle) { planstelle = pPlanstelle; }
        }

        protected override PlanstelleEventArgs CreateArgs(Planstelle item) { return new PlanstelleEventArgs(item); }
        protected override int KeyOf(Planstelle item) { return item.ID; }
        protected override void Hook(Planstelle item, bool pAdd)
        {
            // True attaches OnItemChanged to the item's Changed event and false detaches it.
            if (pAdd) item.Changed += OnItemChanged; else item.Changed -= OnItemChanged;
        }
    }
}
