/*
 * Builds the checkbox-tree filters of the personnel overview, with one subclass for each kind of
 * master data on a shared base that does the tree work. A subclass loads its entries through
 * binde, which stores them and calls fill. fill turns the entries into nodes through the
 * subclass's text, id, parent and ausgewaehlt, and nests children under their parent unless a
 * search text is given. When the user ticks a box, the handler calls setze to update the
 * subclass's selection dictionary and then melde to raise that subclass's event. The selection
 * lives only in the subclass, and the tree is rebuilt from it whenever the selection is replaced
 * or the filter is removed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.CTR.Sprache;
using ZenraVo.DAL;

namespace ZenraVo.CTR.Filter
{
    /// <summary>
    /// Grundform der Filter der Personalübersicht (Dienstgrade, Personalgruppen, Lehrgänge,
    /// Qualifikationen, Funktionen): ein Baum mit Kontrollkästchen, Kinder unter ihrem Parent;
    /// die angehakten Einträge sind die Auswahl. Die Stammdaten kommen über die Datenbank des
    /// Programms (clsGlobaleSprache.DAL), denn die Übersicht bindet ohne Argumente.
    /// </summary>
    public abstract class FilterPersonalStammdaten : FilterBase
    {
        /// <summary>
        /// Entries last passed to binde, keyed by ID. It stays null until then, and fill leaves the
        /// tree empty while it is null; fill reads only its Values.
        /// </summary>
        private IDictionary alle;

        /// <summary>
        /// Passes a checkbox tree that keeps its highlight when unfocused to the base's init,
        /// together with fill, and only then attaches the check handler to tree.
        /// </summary>
        protected FilterPersonalStammdaten()
        {
            init(new TreeView { CheckBoxes = true, HideSelection = false }, fill);
            tree.AfterCheck += delegate (object sender, TreeViewEventArgs e)
            {
                // Only a user's click counts; filling the tree sets the boxes as well.
                if (e.Action == TreeViewAction.Unknown || e.Node.Tag == null) return;
                // The tag holds the entry object itself, so setze receives the very entry fill put
                // on the node. The selection is updated before melde, so event handlers already
                // read the new state.
                setze(e.Node.Tag, e.Node.Checked);
                melde();
            };
        }

        /// <summary>
        /// A new PersonalDB over the program-wide DAL is created on every access; each bind method
        /// reads it once per call.
        /// </summary>
        protected static PersonalDB personalDB { get { return new PersonalDB(clsGlobaleSprache.DAL); } }

        /// <summary>Die Einträge, die der Baum zeigt (ID -> Objekt).</summary>
        protected void binde(IDictionary pAlle)
        {
            // Replacing the entries keeps the current search: the tree is rebuilt with the trimmed
            // filter box text, so a search typed before binding still applies.
            alle = pAlle;
            fill(txtFilter.Text.Trim());
        }

        /// <summary>
        /// text supplies both the node caption and the string fill searches. id supplies the node
        /// Name, the key that links a child to its parent node, and the selection key in the
        /// subclasses.
        /// </summary>
        protected abstract string text(object pEintrag);
        protected abstract int id(object pEintrag);
        /// <summary>
        /// The default returns null, so kinds without a hierarchy always show a flat list. The
        /// returned object is passed to id, so it has to be of the same type as the entries.
        /// </summary>
        protected virtual object parent(object pEintrag) { return null; }
        /// <summary>
        /// ausgewaehlt sets each new node's check mark, setze applies a user's tick to the
        /// selection, leereAuswahl empties it, and melde raises the subclass's change event.
        /// </summary>
        protected abstract bool ausgewaehlt(object pEintrag);
        protected abstract void setze(object pEintrag, bool pAusgewaehlt);
        protected abstract void leereAuswahl();
        protected abstract void melde();

        /// <summary>Baut den Baum neu; mit Suchtext nur die passenden Einträge, flach.</summary>
        protected void fill(string pFilter)
        {
            // BeginUpdate and EndUpdate bracket the rebuild so the tree is not redrawn for each
            // node. The old nodes are dropped, so check marks come only from ausgewaehlt and never
            // from the previous tree.
            tree.BeginUpdate();
            tree.Nodes.Clear();
            if (alle != null)
            {
                Dictionary<int, TreeNode> knoten = new Dictionary<int, TreeNode>();
                List<object> eintraege = new List<object>();
                foreach (object eintrag in alle.Values)
                {
                    // Search is a case-insensitive substring match under the current culture: the
                    // filter "gruppe" keeps an entry whose text is "Personalgruppe A". A null or
                    // empty filter keeps every entry.
                    if (!String.IsNullOrEmpty(pFilter) && text(eintrag).IndexOf(pFilter, StringComparison.CurrentCultureIgnoreCase) < 0)
                        continue;
                    // The check mark is set before the node joins the tree, and the AfterCheck
                    // handler ignores programmatic changes anyway, so building the tree never
                    // reaches setze or melde.
                    TreeNode node = new TreeNode(text(eintrag)) { Name = id(eintrag).ToString(), Tag = eintrag, Checked = ausgewaehlt(eintrag) };
                    knoten[id(eintrag)] = node;
                    eintraege.Add(eintrag);
                }
                // Nesting waits for a second pass because an entry's parent may come later in
                // Values than the entry itself; a child can be placed only once every node exists.
                foreach (object eintrag in eintraege)
                {
                    // With a search text the parent is not consulted, so matches are listed flat.
                    // Example: group A (ID 1) with subgroup B (ID 2, parent A) shows B under A
                    // without a search, while a search for "B" shows B alone at the top level.
                    object p = String.IsNullOrEmpty(pFilter) ? parent(eintrag) : null;
                    TreeNode pNode;
                    // A parent missing from knoten, because it was filtered out or is not among
                    // the bound entries, leaves the child at the top level instead of dropping it.
                    if (p != null && knoten.TryGetValue(id(p), out pNode)) pNode.Nodes.Add(knoten[id(eintrag)]);
                    else tree.Nodes.Add(knoten[id(eintrag)]);
                }
            }
            // Sort orders the nodes of every level by their text, so the order of the bound
            // dictionary never shows.
            tree.Sort();
            tree.EndUpdate();
        }

        public override void entferneFilter()
        {
            // After the base's own reset, the selection is emptied before the rebuild, so every
            // box comes back unchecked and the empty filter shows the full hierarchy. melde runs
            // last and only once, so listeners see the cleared state.
            base.entferneFilter();
            leereAuswahl();
            fill("");
            melde();
        }
    }

    /// <summary>Filter nach Dienstgraden (pTBL_DIENSTGRADE).</summary>
    public class FilterDienstgrade : FilterPersonalStammdaten
    {
        /// <summary>
        /// Selected ranks keyed by ID. fill derives the check marks from it, and a user's tick
        /// changes it through setze.
        /// </summary>
        private DienstgradDictionary selected = new DienstgradDictionary();

        public event DienstgradSelectedEventHandler DienstgradSelected;
        public delegate void DienstgradSelectedEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Loads all ranks through a new PersonalDB and rebuilds the tree. The current selection is
        /// kept and shows as check marks on entries that are still present.
        /// </summary>
        public void bindDienstgrade() { binde(personalDB.GetDienstgrade()); }

        public DienstgradDictionary SelectedDienstgrade
        {
            get { return selected; }
            // The getter hands out the live dictionary, so a caller's changes to it affect the
            // filter but do not redraw the tree. The setter swaps in the given dictionary, or an
            // empty one for null, and rebuilds the tree from it without raising
            // DienstgradSelected.
            set { selected = value ?? new DienstgradDictionary(); fill(txtFilter.Text.Trim()); }
        }

        /// <summary>
        /// The order is the one ValuesSortedByRanghoehe gives, not the alphabetical order of the
        /// tree.
        /// </summary>
        public Dienstgrad[] SelectedDienstgradeSorted { get { return selected.ValuesSortedByRanghoehe.ToArray(); } }

        protected override string text(object pEintrag) { return ((Dienstgrad)pEintrag).Bezeichnung_M; }
        protected override int id(object pEintrag) { return ((Dienstgrad)pEintrag).ID; }
        protected override bool ausgewaehlt(object pEintrag) { return selected.Contains(id(pEintrag)); }
        /// <summary>
        /// The Contains checks make a repeated tick or untick a no-op: Add runs only for an absent
        /// ID and Remove only for a present one.
        /// </summary>
        protected override void setze(object pEintrag, bool pAusgewaehlt)
        {
            if (pAusgewaehlt && !selected.Contains(id(pEintrag))) selected.Add(id(pEintrag), (Dienstgrad)pEintrag);
            else if (!pAusgewaehlt && selected.Contains(id(pEintrag))) selected.Remove(id(pEintrag));
        }
        protected override void leereAuswahl() { selected.Clear(); }
        /// <summary>
        /// Raised only when handlers are attached. The arguments carry no data, so handlers read
        /// SelectedDienstgrade.
        /// </summary>
        protected override void melde() { if (DienstgradSelected != null) DienstgradSelected(this, EventArgs.Empty); }
    }

    /// <summary>Filter nach Funktionen (pTBL_FUNKTIONEN).</summary>
    public class FilterFunktionen : FilterPersonalStammdaten
    {
        private FunktionDictionary selected = new FunktionDictionary();

        public event FunktionSelectedEventHandler FunktionSelected;
        public delegate void FunktionSelectedEventHandler(object sender, EventArgs e);

        public void bindFunktionen() { binde(personalDB.GetFunktionen()); }

        public FunktionDictionary SelectedFunktionen
        {
            get { return selected; }
            set { selected = value ?? new FunktionDictionary(); fill(txtFilter.Text.Trim()); }
        }

        public Funktion[] SelectedFunktionenSorted
        {
            get
            {
                List<Funktion> liste = selected.Values;
                // Sorts by Funktionsbezeichnung with a culture-aware comparison, the same text the
                // tree shows for each entry.
                liste.Sort((a, b) => String.Compare(a.Funktionsbezeichnung, b.Funktionsbezeichnung, StringComparison.CurrentCulture));
                return liste.ToArray();
            }
        }

        protected override string text(object pEintrag) { return ((Funktion)pEintrag).Funktionsbezeichnung; }
        protected override int id(object pEintrag) { return ((Funktion)pEintrag).ID; }
        protected override bool ausgewaehlt(object pEintrag) { return selected.Contains(id(pEintrag)); }
        protected override void setze(object pEintrag, bool pAusgewaehlt)
        {
            if (pAusgewaehlt && !selected.Contains(id(pEintrag))) selected.Add(id(pEintrag), (Funktion)pEintrag);
            else if (!pAusgewaehlt && selected.Contains(id(pEintrag))) selected.Remove(id(pEintrag));
        }
        protected override void leereAuswahl() { selected.Clear(); }
        protected override void melde() { if (FunktionSelected != null) FunktionSelected(this, EventArgs.Empty); }
    }

    /// <summary>Filter nach Personalgruppen (pTBL_PERSONALGRUPPEN), Untergruppen unter ihrer Gruppe.</summary>
    public class FilterPersonalgruppen2 : FilterPersonalStammdaten
    {
        private PersonalgruppeDictionary selected = new PersonalgruppeDictionary();

        public event PersonalgruppeSelectedEventHandler PersonalgruppeSelected;
        public delegate void PersonalgruppeSelectedEventHandler(object sender, EventArgs e);

        public void bindData() { binde(personalDB.GetPersonalgruppen()); }

        public PersonalgruppeDictionary SelectedPersonalgruppen
        {
            get { return selected; }
            set { selected = value ?? new PersonalgruppeDictionary(); fill(txtFilter.Text.Trim()); }
        }

        public Personalgruppe[] SelectedPersonalgruppenSorted { get { return sortiert<Personalgruppe>(selected); } }

        protected override string text(object pEintrag) { return ((Personalgruppe)pEintrag).Bezeichnung; }
        protected override int id(object pEintrag) { return ((Personalgruppe)pEintrag).ID; }
        /// <summary>
        /// Overriding parent is what makes fill nest subgroups. Lehrgaenge and Qualifikationen do
        /// the same, while Dienstgrade and Funktionen stay flat.
        /// </summary>
        protected override object parent(object pEintrag) { return ((Personalgruppe)pEintrag).Parent; }
        protected override bool ausgewaehlt(object pEintrag) { return selected.Contains(id(pEintrag)); }
        protected override void setze(object pEintrag, bool pAusgewaehlt)
        {
            if (pAusgewaehlt && !selected.Contains(id(pEintrag))) selected.Add(id(pEintrag), (Personalgruppe)pEintrag);
            else if (!pAusgewaehlt && selected.Contains(id(pEintrag))) selected.Remove(id(pEintrag));
        }
        protected override void leereAuswahl() { selected.Clear(); }
        protected override void melde() { if (PersonalgruppeSelected != null) PersonalgruppeSelected(this, EventArgs.Empty); }
    }

    /// <summary>Filter nach Lehrgängen (pTBL_LEHRGAENGE), Unterlehrgänge unter ihrem Lehrgang.</summary>
    public class FilterLehrgaenge : FilterPersonalStammdaten
    {
        private LehrgangDictionary selected = new LehrgangDictionary();

        public event LehrgangSelectedEventHandler LehrgangSelected;
        public delegate void LehrgangSelectedEventHandler(object sender, EventArgs e);

        public void bindLehrgaenge() { binde(personalDB.GetLehrgaenge()); }

        public LehrgangDictionary SelectedLehrgaenge
        {
            get { return selected; }
            set { selected = value ?? new LehrgangDictionary(); fill(txtFilter.Text.Trim()); }
        }

        public Lehrgang[] SelectedLehrgaengeSorted { get { return sortiert<Lehrgang>(selected); } }

        protected override string text(object pEintrag) { return ((Lehrgang)pEintrag).Bezeichnung; }
        protected override int id(object pEintrag) { return ((Lehrgang)pEintrag).ID; }
        protected override object parent(object pEintrag) { return ((Lehrgang)pEintrag).Parent; }
        protected override bool ausgewaehlt(object pEintrag) { return selected.Contains(id(pEintrag)); }
        protected override void setze(object pEintrag, bool pAusgewaehlt)
        {
            if (pAusgewaehlt && !selected.Contains(id(pEintrag))) selected.Add(id(pEintrag), (Lehrgang)pEintrag);
            else if (!pAusgewaehlt && selected.Contains(id(pEintrag))) selected.Remove(id(pEintrag));
        }
        protected override void leereAuswahl() { selected.Clear(); }
        protected override void melde() { if (LehrgangSelected != null) LehrgangSelected(this, EventArgs.Empty); }
    }

    /// <summary>Filter nach Qualifikationen (pTBL_QUALIFIKATIONEN), Unterqualifikationen unter ihrer Qualifikation.</summary>
    public class FilterQualifikationen : FilterPersonalStammdaten
    {
        private QualifikationsDictionary selected = new QualifikationsDictionary();

        public event QualifikationSelectedEventHandler QualifikationSelected;
        public delegate void QualifikationSelectedEventHandler(object sender, EventArgs e);

        public void bindQualifikationen() { binde(personalDB.GetQualifikationen()); }

        public QualifikationsDictionary SelectedQualifikationen
        {
            get { return selected; }
            set { selected = value ?? new QualifikationsDictionary(); fill(txtFilter.Text.Trim()); }
        }

        public Qualifikation[] SelectedQualifikationenSorted { get { return sortiert<Qualifikation>(selected); } }

        protected override string text(object pEintrag) { return ((Qualifikation)pEintrag).Bezeichnung; }
        protected override int id(object pEintrag) { return ((Qualifikation)pEintrag).ID; }
        protected override object parent(object pEintrag) { return ((Qualifikation)pEintrag).Parent; }
        protected override bool ausgewaehlt(object pEintrag) { return selected.Contains(id(pEintrag)); }
        protected override void setze(object pEintrag, bool pAusgewaehlt)
        {
            if (pAusgewaehlt && !selected.Contains(id(pEintrag))) selected.Add(id(pEintrag), (Qualifikation)pEintrag);
            else if (!pAusgewaehlt && selected.Contains(id(pEintrag))) selected.Remove(id(pEintrag));
        }
        protected override void leereAuswahl() { selected.Clear(); }
        protected override void melde() { if (QualifikationSelected != null) QualifikationSelected(this, EventArgs.Empty); }
    }
}
