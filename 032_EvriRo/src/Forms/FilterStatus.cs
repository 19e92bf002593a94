/*
 * Keeps the set of checked personnel statuses as a map from status ID to name. bindStati loads the
 * statuses into the base class through binde. The overridden hooks give the base class read and
 * write access to that selection. melde raises StatusSelected.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ZenraVo.BLL;
using ZenraVo.CTR.Filter;

namespace EvriRo.Forms
{
    /// <summary>
    /// Filter der Personalübersicht nach Personalstatus (pTBL_STATUS): die angehakten Status sind
    /// die Auswahl (ID -> Bezeichnung). Stands here because ZenraVo.CTR.Filter.FilterStatus (008)
    /// is the inventory-status filter and lacks bindStati/SelectedStati/SelectedStatiSorted; the
    /// overview's name FilterStatus resolves to this class first.
    /// </summary>
    public class FilterStatus : FilterPersonalStammdaten
    {
        /// <summary>
        /// Maps status ID to name. The hooks below read and change it, and SelectedStati hands out
        /// this same instance.
        /// </summary>
        private Dictionary<int, string> selected = new Dictionary<int, string>();

        public event StatusSelectedEventHandler StatusSelected;
        public delegate void StatusSelectedEventHandler(object sender, EventArgs e);

        public void bindStati()
        {
            Dictionary<int, PersonalStatus> stati = new Dictionary<int, PersonalStatus>();
            // Keyed by ID, so a status returned twice keeps only its last entry.
            foreach (PersonalStatus s in personalDB.getPersonalStatiDictionary()) stati[s.ID] = s;
            binde(stati);
        }

        public Dictionary<int, string> SelectedStati
        {
            get { return selected; }
            // Stores the caller's dictionary itself, not a copy, so later checks made through
            // setze change it. Null becomes an empty selection. fill then runs again with the
            // trimmed search text.
            set { selected = value ?? new Dictionary<int, string>(); fill(txtFilter.Text.Trim()); }
        }

        public int[] SelectedStatiSorted
        {
            get
            {
                List<int> ids = new List<int>(selected.Keys);
                // Ascending by ID: keys {7, 2, 5} give [2, 5, 7]. An empty selection gives an
                // empty array.
                ids.Sort();
                return ids.ToArray();
            }
        }

        protected override string text(object e) { return ((PersonalStatus)e).Name; }
        protected override int id(object e) { return ((PersonalStatus)e).ID; }
        protected override bool ausgewaehlt(object e) { return selected.ContainsKey(id(e)); }
        /// <summary>
        /// Checking adds the name for the ID or overwrites it. Unchecking removes the ID, and
        /// removing an ID that is absent does nothing.
        /// </summary>
        protected override void setze(object e, bool a)
        {
            if (a) selected[id(e)] = ((PersonalStatus)e).Name;
            else selected.Remove(id(e));
        }
        protected override void leereAuswahl() { selected.Clear(); }
        /// <summary>
        /// Raised only when a handler is attached.
        /// </summary>
        protected override void melde() { if (StatusSelected != null) StatusSelected(this, EventArgs.Empty); }
    }
}
