/*
 * Lists the test definitions the user may open as a checkable tree and keeps the ticked ones in
 * selectedPruefdefinitionen, keyed by ID. The base class's init receives the tree and fill. fill
 * rebuilds the nodes from GlobalDataPruefungen.PruefDefinitionen for a filter text and ticks them
 * from the selection. AfterCheck keeps the selection in step with the user's ticks and raises
 * PruefDefinitionSelected. A selection therefore survives refills and text filtering.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LanvaFen.BLL;
using ZenraVo.CTR.Filter;

namespace LanvaFen.Controls.Filter
{
    /// <summary>
    /// Filter der Prüfungsübersicht nach Prüfdefinitionen: die angehakten Prüfdefinitionen sind die
    /// Auswahl; angeboten werden die, die der Benutzer öffnen darf.
    /// </summary>
    public class FilterPruefdefinitionen : FilterBase
    {
        private PruefDefinitionDictionary selectedPruefdefinitionen = new PruefDefinitionDictionary();

        public event PruefDefinitionSelectedEventHandler PruefDefinitionSelected;
        public delegate void PruefDefinitionSelectedEventHandler(object sender, EventArgs e);

        public FilterPruefdefinitionen()
        {
            init(new TreeView { CheckBoxes = true, HideSelection = false }, fill);
            tree.AfterCheck += delegate (object sender, TreeViewEventArgs e)
            {
                PruefDefinition pd = (PruefDefinition)e.Node.Tag;
                // The Contains guards keep each ID in the selection at most once, whichever way a
                // tick changes. The event below is raised for every check change, even when the
                // set stays the same.
                if (e.Node.Checked && !selectedPruefdefinitionen.Contains(pd.ID)) selectedPruefdefinitionen.Add(pd.ID, pd);
                else if (!e.Node.Checked && selectedPruefdefinitionen.Contains(pd.ID)) selectedPruefdefinitionen.Remove(pd.ID);
                if (PruefDefinitionSelected != null) PruefDefinitionSelected(this, EventArgs.Empty);
            };
        }

        /// <summary>
        /// Füllt den Baum mit den geladenen Prüfdefinitionen (GlobalDataPruefungen.PruefDefinitionen).
        /// </summary>
        public void BindPruefdefinitionen()
        {
            fill(txtFilter.Text.Trim());
        }

        private void fill(string pFilter)
        {
            ZenraVo.BLL.Rights rechte = GlobalDataPruefungen.Host.UserRights;
            tree.BeginUpdate();
            tree.Nodes.Clear();
            if (GlobalDataPruefungen.PruefDefinitionen != null)
                foreach (PruefDefinition pd in GlobalDataPruefungen.PruefDefinitionen.ValuesSorted)
                {
                    // The object right is enforced only when rights exist and the code key is
                    // present; without the key, every loaded definition is offered.
                    if (rechte != null && rechte.isCodeKeyExisting("Pruefdefinitionen") && !rechte.hasObjectRight("Pruefdefinitionen", "open", pd.ID.ToString()))
                        continue;
                    // This is a case-insensitive substring match on the description, so the filter
                    // "druck" keeps "Druckprüfung". A null description counts as empty, so any
                    // non-empty filter hides it.
                    if (!String.IsNullOrEmpty(pFilter) && (pd.Beschreibung ?? "").IndexOf(pFilter, StringComparison.CurrentCultureIgnoreCase) < 0)
                        continue;
                    // vor dem Einhängen angehakt, damit das Füllen kein AfterCheck auslöst
                    TreeNode node = new TreeNode(pd.Beschreibung);
                    node.Name = pd.ID.ToString();
                    node.Tag = pd;
                    // Ticks come from the selection, so definitions hidden by an earlier filter
                    // stay selected and reappear ticked once the filter lets them through.
                    node.Checked = selectedPruefdefinitionen.Contains(pd.ID);
                    tree.Nodes.Add(node);
                }
            tree.EndUpdate();
        }

        /// <summary>
        /// Die angehakten Prüfdefinitionen; gesetzt (gespeicherter Filter) werden sie im Baum angehakt.
        /// </summary>
        public PruefDefinitionDictionary SelectedPruefdefinitionen
        {
            get { return selectedPruefdefinitionen; }
            set
            {
                // The given dictionary itself is kept, so later ticks change the caller's
                // instance; null starts an empty selection.
                selectedPruefdefinitionen = value ?? new PruefDefinitionDictionary();
                fill(txtFilter.Text.Trim());
            }
        }

        public PruefDefinition[] SelectedPruefdefinitionenSorted
        {
            get { return selectedPruefdefinitionen.ValuesSorted.ToArray(); }
        }

        public override void entferneFilter()
        {
            base.entferneFilter();
            selectedPruefdefinitionen.Clear();
            // Refilling creates only unticked nodes and fires no AfterCheck, so the event is
            // raised once here instead.
            fill("");
            if (PruefDefinitionSelected != null) PruefDefinitionSelected(this, EventArgs.Empty);
        }
    }
}
