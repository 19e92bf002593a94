/*
 * Filter panels for the overview lists. FilterBase lays out a search box, a clear button and a
 * tree. Each subclass passes its tree and a refill callback to init and keeps its own selection: a
 * dictionary of checked entries, or one selected object. Data arrives through the Bind methods,
 * which store the lists and rights and fill the tree; the selection setters mark the tree to
 * match. The department, product-group and location filters leave filtering and rights to their
 * own tree types. The others rebuild their tree from scratch on every fill and restore checks or
 * selection from the stored selection. Every subclass raises its Selected event on user changes
 * and after entferneFilter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.DAL;

namespace ZenraVo.CTR.Filter
{
    /// <summary>
    /// Grundform der Filter-Panels der Übersichten, wie FilterNutzungsarten: ein Suchfeld, das den
    /// Baum beim Drücken von Return filtert und sich mit ColorSelection_1 hinterlegt, solange es
    /// Text enthält, der Baum und ein Knopf, der die Auswahl aufhebt.
    /// </summary>
    public class FilterBase : UserControl
    {
        protected TextBox txtFilter;
        protected Button btnClearSelection;
        protected TreeView tree;
        /// <summary>
        /// Background of the search box while it holds text; the default is red.
        /// </summary>
        private Color m_ColorSelection_1 = Color.Red;

        /// <summary>
        /// Subclasses must call init in their constructor; until then txtFilter, btnClearSelection
        /// and tree are null.
        /// </summary>
        protected FilterBase() { }

        /// <summary>
        /// Legt das Panel um den Baum an; pFilter filtert ihn nach dem Suchtext.
        /// </summary>
        protected void init(TreeView pTree, Action<string> pFilter)
        {
            tree = pTree;
            txtFilter = new TextBox { Dock = DockStyle.Fill };
            btnClearSelection = new Button { Dock = DockStyle.Right, Width = 23, Image = Properties.Resources.FilterEntfernen };
            Panel pnlOben = new Panel { Dock = DockStyle.Top, Height = 23 };
            pnlOben.Controls.AddRange(new Control[] { txtFilter, btnClearSelection });
            tree.Dock = DockStyle.Fill;
            // The Fill tree comes first in the collection so the top panel keeps its 23 pixels.
            Controls.AddRange(new Control[] { tree, pnlOben });
            MinimumSize = new Size(250, 267);
            new ToolTip { ToolTipTitle = "Hinweis:" }.SetToolTip(btnClearSelection, "Hier klicken, um die gesetzten Filter aufzuheben.");
            // Whitespace counts as empty: "  " leaves the box white, " x" turns it to
            // ColorSelection_1.
            txtFilter.TextChanged += delegate { txtFilter.BackColor = txtFilter.Text.Trim().Length > 0 ? m_ColorSelection_1 : Color.White; };
            // Filtering runs only on Return and with the trimmed text; typing alone only changes
            // the color.
            txtFilter.KeyUp += delegate (object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Return) pFilter(txtFilter.Text.Trim()); };
            // Calls the virtual method, so each subclass's override also clears its selection.
            btnClearSelection.Click += delegate { entferneFilter(); };
        }

        public Color ColorSelection_1
        {
            get { return m_ColorSelection_1; }
            // The new color applies from the next text change on; the current background stays as
            // it is.
            set { m_ColorSelection_1 = value; }
        }

        /// <summary>
        /// Hebt Auswahl und Suchtext auf und meldet die Änderung.
        /// </summary>
        public virtual void entferneFilter()
        {
            // Setting Text raises TextChanged, which turns the box white again. The search
            // callback is not called here because it runs only on Return.
            txtFilter.Text = "";
        }

        public void EntferneFilter() { entferneFilter(); }

        /// <summary>
        /// Ein Baum mit Kontrollkästchen aus den Einträgen eines Verzeichnisses, nach Bezeichnung
        /// sortiert, mit Rechten nur die, die der Benutzer öffnen darf.
        /// </summary>
        protected static void fuelle(TreeView pTree, DictionaryBase pEintraege, Rights pRights, string pFilter, Func<object, bool> pAuswahl)
        {
            // BeginUpdate suppresses repainting while every node is removed and added again.
            pTree.BeginUpdate();
            pTree.Nodes.Clear();
            // A null dictionary leaves an empty tree, because Nodes.Clear has already run.
            if (pEintraege != null)
                foreach (object eintrag in ((IDictionary)pEintraege).Values)
                {
                    // Every entry must implement IHuDatenfeldType, or the cast throws.
                    IHuDatenfeldType typ = (IHuDatenfeldType)eintrag;
                    string schluessel = eintrag.GetType().FullName;
                    // The rights type key is the entry's full type name. Entries are hidden only
                    // when such a rights type exists and the user lacks "open" on the entry's ID.
                    // Without rights, or with an unknown type, every entry is shown.
                    if (pRights != null && pRights.isRightTypeCodeKeyExisting(schluessel) && !pRights.hasObjectRight(schluessel, "open", typ.ID.ToString()))
                        continue;
                    // Case-insensitive substring match on BezeichnungKomplett: "nord" keeps "Lager
                    // Nord". An empty or null filter keeps everything.
                    if (!String.IsNullOrEmpty(pFilter) && typ.BezeichnungKomplett.IndexOf(pFilter, StringComparison.CurrentCultureIgnoreCase) < 0)
                        continue;
                    // The node key is the ID as text, so Nodes.Find can locate the node by ID
                    // later.
                    TreeNode node = pTree.Nodes.Add(typ.ID.ToString(), typ.BezeichnungKomplett);
                    node.Tag = eintrag;
                    node.Checked = pAuswahl(eintrag);
                }
            // Sort orders the nodes by their text, so the dictionary's own order does not matter.
            pTree.Sort();
            pTree.EndUpdate();
        }

        /// <summary>
        /// Copies the selection values into an array sorted by BezeichnungKomplett in the current
        /// culture, because the selection dictionaries have no order. Values that are not a T make
        /// the foreach cast throw.
        /// </summary>
        protected static T[] sortiert<T>(DictionaryBase pAuswahl) where T : IHuDatenfeldType
        {
            List<T> liste = new List<T>();
            foreach (T t in ((IDictionary)pAuswahl).Values) liste.Add(t);
            liste.Sort((a, b) => String.Compare(a.BezeichnungKomplett, b.BezeichnungKomplett, StringComparison.CurrentCulture));
            return liste.ToArray();
        }
    }

    /// <summary>
    /// Filter nach Abteilungen: die angehakten Abteilungen sind die Auswahl.
    /// </summary>
    public class FilterAbteilungen : FilterBase
    {
        private ABTree.ABTree abTree;
        /// <summary>
        /// Maps department ID to department and is kept in step with the checks by the AfterCheck
        /// handler.
        /// </summary>
        private AbteilungCollection selectedAbteilungen = new AbteilungCollection();

        public event AbteilungSelectedEventHandler AbteilungSelected;
        public delegate void AbteilungSelectedEventHandler(object sender, EventArgs e);

        public FilterAbteilungen()
        {
            abTree = new ABTree.ABTree { CheckBoxes = true };
            init(abTree, abTree.Filter);
            abTree.AfterCheck += delegate (object sender, TreeViewEventArgs e)
            {
                Abteilung ab = e.Node.Tag as Abteilung;
                if (ab == null) return;
                // The Contains checks keep Add from failing on a duplicate key and Remove from
                // acting on an absent one. The event fires on every check change, even when the
                // collection already matched.
                if (e.Node.Checked && !selectedAbteilungen.Contains(ab.ID)) selectedAbteilungen.Add(ab.ID, ab);
                else if (!e.Node.Checked && selectedAbteilungen.Contains(ab.ID)) selectedAbteilungen.Remove(ab.ID);
                if (AbteilungSelected != null) AbteilungSelected(this, EventArgs.Empty);
            };
        }

        /// <summary>
        /// Prüft die Rechte mit dem Rechtetyp pRightCodeKey.
        /// </summary>
        public FilterAbteilungen(string pRightCodeKey) : this()
        {
            // Chains to the parameterless constructor first, so abTree exists before its rights
            // type is set.
            abTree.RightCodeKey = pRightCodeKey;
        }

        public void BindAbteilungen(DataAccessSQLClient pDAL, AbteilungCollection pAbteilungen, Rights pUserRights, Benutzer pBenutzer)
        {
            abTree.UserRights = pUserRights;
            abTree.Abteilungen = pAbteilungen;
        }

        public AbteilungCollection SelectedAbteilungen
        {
            get { return selectedAbteilungen; }
            set
            {
                // A null value becomes an empty collection, so the getter never returns null.
                selectedAbteilungen = value ?? new AbteilungCollection();
                // The new collection is assigned before the checks are set. Each Checked
                // assignment raises AfterCheck, and the handler's Contains checks then find the
                // collection already matching.
                haken(abTree.Nodes);
            }
        }

        public Abteilung[] SelectedAbteilungenSorted { get { return sortiert<Abteilung>(selectedAbteilungen); } }

        private void haken(TreeNodeCollection pNodes)
        {
            foreach (TreeNode node in pNodes)
            {
                Abteilung ab = node.Tag as Abteilung;
                node.Checked = ab != null && selectedAbteilungen.Contains(ab.ID);
                // Recurses because departments can be nested below other nodes.
                haken(node.Nodes);
            }
        }

        public override void entferneFilter()
        {
            base.entferneFilter();
            // The null goes through the setter, which installs an empty collection and unchecks
            // every node.
            SelectedAbteilungen = null;
            if (AbteilungSelected != null) AbteilungSelected(this, EventArgs.Empty);
        }

        public void Rights_wereRefreshed() { abTree.Rights_wereRefreshed(); }
    }

    /// <summary>
    /// Filter nach Warengruppen: die angehakten Warengruppen sind die Auswahl.
    /// </summary>
    public class FilterWarengruppen : FilterBase
    {
        private WGTree wgTree;
        private WarengruppeDictionary selectedWarengruppen = new WarengruppeDictionary();

        public event WarengruppeSelectedEventHandler WarengruppeSelected;
        public delegate void WarengruppeSelectedEventHandler(object sender, EventArgs e);

        public FilterWarengruppen()
        {
            wgTree = new WGTree { CheckBoxes = true };
            init(wgTree, wgTree.Filter);
            wgTree.AfterCheck += delegate (object sender, TreeViewEventArgs e)
            {
                Warengruppe wg = e.Node.Tag as Warengruppe;
                if (wg == null) return;
                // Same guarded add and remove as for departments: a check adds the product group
                // once, an uncheck removes it once.
                if (e.Node.Checked && !selectedWarengruppen.Contains(wg.ID)) selectedWarengruppen.Add(wg.ID, wg);
                else if (!e.Node.Checked && selectedWarengruppen.Contains(wg.ID)) selectedWarengruppen.Remove(wg.ID);
                if (WarengruppeSelected != null) WarengruppeSelected(this, EventArgs.Empty);
            };
        }

        public bool IgnoreRights { get { return wgTree.IgnoreRights; } set { wgTree.IgnoreRights = value; } }

        public void BindData(DataAccessSQLClient pDAL, WarengruppeDictionary pWarengruppen, Rights pUserRights, Benutzer pBenutzer)
        {
            wgTree.UserRights = pUserRights;
            wgTree.Warengruppen = pWarengruppen;
        }

        public WarengruppeDictionary SelectedWarengruppen
        {
            get { return selectedWarengruppen; }
            set
            {
                selectedWarengruppen = value ?? new WarengruppeDictionary();
                // As with departments, the dictionary is replaced before the nodes are checked, so
                // the AfterCheck handler sees the new selection.
                haken(wgTree.Nodes);
            }
        }

        private void haken(TreeNodeCollection pNodes)
        {
            foreach (TreeNode node in pNodes)
            {
                Warengruppe wg = node.Tag as Warengruppe;
                node.Checked = wg != null && selectedWarengruppen.Contains(wg.ID);
                haken(node.Nodes);
            }
        }

        public Warengruppe[] SelectedWarengruppenSorted { get { return sortiert<Warengruppe>(selectedWarengruppen); } }

        public override void entferneFilter()
        {
            base.entferneFilter();
            // Unchecking raises AfterCheck, which drops those entries; Clear then empties whatever
            // remains in the dictionary.
            foreach (TreeNode node in wgTree.Nodes) node.Checked = false;
            selectedWarengruppen.Clear();
            if (WarengruppeSelected != null) WarengruppeSelected(this, EventArgs.Empty);
        }

        public void Rights_wereChanged() { wgTree.Rights_wereChanged(); }
    }

    /// <summary>
    /// Filter nach Kostenstellen: die angehakten Kostenstellen sind die Auswahl.
    /// </summary>
    public class FilterKostenstellen : FilterBase
    {
        private KostenstelleDictionary kostenstellen;
        private KostenstelleDictionary selectedKostenstellen = new KostenstelleDictionary();
        private Rights userRights;

        public event KostenstelleSelectedEventHandler KostenstelleSelected;
        public delegate void KostenstelleSelectedEventHandler(object sender, EventArgs e);

        public FilterKostenstellen()
        {
            // A plain tree filled by fuelle; fill is also the search callback, so Return rebuilds
            // the tree for the typed text.
            init(new TreeView { CheckBoxes = true, HideSelection = false }, fill);
            tree.AfterCheck += delegate (object sender, TreeViewEventArgs e)
            {
                // A direct cast is enough because fuelle gives every node its Kostenstelle as Tag.
                Kostenstelle kst = (Kostenstelle)e.Node.Tag;
                if (e.Node.Checked && !selectedKostenstellen.Contains(kst.ID)) selectedKostenstellen.Add(kst.ID, kst);
                else if (!e.Node.Checked && selectedKostenstellen.Contains(kst.ID)) selectedKostenstellen.Remove(kst.ID);
                if (KostenstelleSelected != null) KostenstelleSelected(this, EventArgs.Empty);
            };
        }

        /// <summary>
        /// Ob beim Wechsel der Kostenstelle ein Grund angegeben werden muss.
        /// </summary>
        public bool GrundIstPflicht { get; set; }

        public void BindKostenstellen(DataAccessSQLClient pDAL, KostenstelleDictionary pKostenstellen, Rights pUserRights, Benutzer pBenutzer)
        {
            kostenstellen = pKostenstellen;
            userRights = pUserRights;
            // Fills with the current search text, so a search already typed stays in effect after
            // binding.
            fill(txtFilter.Text.Trim());
        }

        private void fill(string pFilter)
        {
            // Rights are checked with the bound rights. A node is checked when its ID is in the
            // selection, so rebuilding restores the checks from the dictionary rather than from
            // the old nodes.
            fuelle(tree, kostenstellen, userRights, pFilter, k => selectedKostenstellen.Contains(((Kostenstelle)k).ID));
        }

        public KostenstelleDictionary SelectedKostenstellen
        {
            get { return selectedKostenstellen; }
            set
            {
                selectedKostenstellen = value ?? new KostenstelleDictionary();
                // Refilling marks the tree from the new selection; a null value gives an empty
                // dictionary and no checks.
                fill(txtFilter.Text.Trim());
            }
        }

        public Kostenstelle[] SelectedKostenstellenSorted { get { return sortiert<Kostenstelle>(selectedKostenstellen); } }

        public override void entferneFilter()
        {
            base.entferneFilter();
            // The selection is emptied before the refill, so every new node starts unchecked. The
            // empty filter matches the search text the base call has just cleared.
            selectedKostenstellen.Clear();
            fill("");
            if (KostenstelleSelected != null) KostenstelleSelected(this, EventArgs.Empty);
        }

        /// <summary>
        /// Refills with the current search text so the "open" rights are checked again.
        /// </summary>
        public void Rights_wereChanged() { fill(txtFilter.Text.Trim()); }
    }

    /// <summary>
    /// Filter nach einem Inventarstatus: der gewählte Knoten ist die Auswahl.
    /// </summary>
    public class FilterStatus : FilterBase
    {
        private InventarStatusDictionary stati;
        private InventarStatus selected;

        public event StatusSelectedEventHandler StatusSelected;
        public delegate void StatusSelectedEventHandler(object sender, EventArgs e);

        public FilterStatus()
        {
            // A tree without checkboxes: the single selected node is the choice.
            init(new TreeView { HideSelection = false }, fill);
            tree.AfterSelect += delegate (object sender, TreeViewEventArgs e)
            {
                // A tree selects its first node by itself when it gets the focus; only a choice counts.
                if (e.Action == TreeViewAction.Unknown) return;
                // The handler returns before this for selections made by code, so only a user's
                // choice changes the stored status and raises the event.
                selected = e.Node.Tag as InventarStatus;
                if (StatusSelected != null) StatusSelected(this, EventArgs.Empty);
            };
        }

        /// <summary>
        /// Lädt die Inventarstatus aus der Datenbank.
        /// </summary>
        public void BindStatus(DataAccessSQLClient pDAL, Rights pUserRights, Benutzer pBenutzer)
        {
            // Statuses are loaded from the database on each bind and replace the previous ones.
            stati = new InventarDB(pDAL, pUserRights).getInventarStatusNew();
            fill(txtFilter.Text.Trim());
        }

        private void fill(string pFilter)
        {
            // No rights are passed, so every status is shown; no node is pre-checked.
            fuelle(tree, stati, null, pFilter, s => false);
        }

        public InventarStatus SelectedInventarStatusNode
        {
            get { return selected; }
            set
            {
                selected = value;
                // Only top-level nodes are searched, by ID key. A status hidden by the search text
                // keeps the stored value but selects no node. This code-driven selection raises no
                // StatusSelected.
                TreeNode[] nodes = value != null ? tree.Nodes.Find(value.ID.ToString(), false) : new TreeNode[0];
                tree.SelectedNode = nodes.Length > 0 ? nodes[0] : null;
            }
        }

        public override void entferneFilter()
        {
            base.entferneFilter();
            // Refilling with an empty filter drops the old selected node before the stored status
            // is cleared and listeners are told.
            fill("");
            selected = null;
            if (StatusSelected != null) StatusSelected(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Filter nach einem Standort: der gewählte Standort ist die Auswahl. Mit
    /// EnableStandortBarcodePrinter druckt das Kontextmenü den Barcode des Standortes.
    /// </summary>
    public class FilterStandorte : FilterBase
    {
        private SOTree soTree;
        private string barcodePrinter;

        public event StandortSelectedEventHandler StandortSelected;
        public delegate void StandortSelectedEventHandler(object sender, EventArgs e);
        public event OnTreeView_DoubleClick OnDoubleClick_Event;
        public delegate void OnTreeView_DoubleClick(object sender, EventArgs e);
        /// <summary>
        /// Meldet, dass ein Container vom Standort pStandortID fortbewegt wurde.
        /// </summary>
        public event ContainerVerschoben OncontainerVerschoben;
        public delegate void ContainerVerschoben(int pStandortID);

        public FilterStandorte()
        {
            soTree = new SOTree();
            init(soTree, soTree.Filter);
            // Unlike the status and person filters, every AfterSelect is forwarded, including
            // selections made by code.
            soTree.AfterSelect += delegate
            {
                if (StandortSelected != null) StandortSelected(this, EventArgs.Empty);
            };
            soTree.DoubleClick += delegate (object sender, EventArgs e)
            {
                // Forwards the double-click with this panel as sender.
                if (OnDoubleClick_Event != null) OnDoubleClick_Event(this, e);
            };
            ToolStripMenuItem drucken = new ToolStripMenuItem("Barcode drucken", Properties.Resources.barcode);
            drucken.Click += delegate
            {
                // Prints only the selected location, with the printer name given by
                // setStandortBarcodePrinter.
                if (SelectedStandort != null)
                    new frmBarcodePreviewMulti(barcodePrinter, new List<object> { SelectedStandort }).ShowDialog();
            };
            soTree.ContextMenuStrip = new ContextMenuStrip();
            soTree.ContextMenuStrip.Items.Add(drucken);
            soTree.ContextMenuStrip.Opening += delegate (object sender, System.ComponentModel.CancelEventArgs e)
            {
                // Cancelling the Opening event keeps the menu closed unless printing is enabled
                // and a location is selected.
                e.Cancel = !EnableStandortBarcodePrinter || SelectedStandort == null;
            };
        }

        public void BindData(DataAccessSQLClient pDAL, StandortDictionary pStandorte, Rights pUserRights, Benutzer pBenutzer)
        {
            soTree.UserRights = pUserRights;
            soTree.DAL = pDAL;
            soTree.Standorte = pStandorte;
        }

        public Standort SelectedStandort
        {
            get { return soTree.SelectedStandort; }
            set { soTree.SelectedStandort = value; }
        }

        public bool EnableStandortBarcodePrinter { get; set; }

        public void setStandortBarcodePrinter(string pPrinterName)
        {
            barcodePrinter = pPrinterName;
        }

        /// <summary>
        /// Nimmt den Knoten des Container-Standortes aus dem Baum.
        /// </summary>
        public void entferneContainerStandort(int pStandortID)
        {
            // Searches all levels and removes every node whose key equals the ID text.
            foreach (TreeNode node in soTree.Nodes.Find(pStandortID.ToString(), true))
                node.Remove();
        }

        public override void entferneFilter()
        {
            base.entferneFilter();
            soTree.ClearSelection(true);
            // The event fires after the tree selection is cleared.
            if (StandortSelected != null) StandortSelected(this, EventArgs.Empty);
        }

        public void Rights_wereRefreshed() { soTree.Rights_were_refreshed(); }
    }

    /// <summary>
    /// Filter nach einer Person (mit ihren Containern als Unterknoten); mit FilteredAbteilungen
    /// nur die Personen dieser Abteilungen, mit ShowPersonalnummern mit Personalnummer.
    /// </summary>
    public class FilterPersonal : FilterBase
    {
        private PersonalDictionary personal;
        private DataTable container;
        /// <summary>
        /// When null or empty, every person is shown.
        /// </summary>
        private AbteilungCollection filteredAbteilungen;
        private bool showPersonalnummern;
        private Personal selected;

        public event PersonalSelectedEventHandler PersonalSelected;
        public delegate void PersonalSelectedEventHandler(object sender, EventArgs e);
        /// <summary>
        /// Meldet, dass ein Container vom Standort pStandortID fortbewegt wurde.
        /// </summary>
        public event ContainerVerschoben OncontainerVerschoben;
        public delegate void ContainerVerschoben(int pStandortID);

        public FilterPersonal()
        {
            init(new TreeView { HideSelection = false }, fill);
            tree.AfterSelect += delegate (object sender, TreeViewEventArgs e)
            {
                // Selections made by code are ignored, as in FilterStatus.
                if (e.Action == TreeViewAction.Unknown) return;
                // Container nodes sit below their person, so selecting a container selects its
                // owner.
                TreeNode node = e.Node.Parent ?? e.Node;
                selected = node.Tag as Personal;
                if (PersonalSelected != null) PersonalSelected(this, EventArgs.Empty);
            };
        }

        /// <summary>
        /// Lädt die aktiven Personen und ihre Container.
        /// </summary>
        public void BindPersonal(DataAccessSQLClient pDAL, StandortDictionary pStandorte, Rights pUserRights, Benutzer pBenutzer)
        {
            PersonalDB db = new PersonalDB(pDAL);
            personal = db.GetPersonal(true);
            container = db.GetPersonalContainer();
            // Fills with the current search text so a search already typed survives rebinding.
            fill(txtFilter.Text.Trim());
        }

        public AbteilungCollection FilteredAbteilungen
        {
            get { return filteredAbteilungen; }
            // Each setter refills at once, so changing the departments or the number display
            // rebuilds the tree.
            set { filteredAbteilungen = value; fill(txtFilter.Text.Trim()); }
        }

        public bool ShowPersonalnummern
        {
            get { return showPersonalnummern; }
            set { showPersonalnummern = value; fill(txtFilter.Text.Trim()); }
        }

        public Personal SelectedPersonal
        {
            get { return selected; }
            set
            {
                selected = value;
                // Only top-level nodes are searched. Container nodes are keyed by StandortID, and
                // a StandortID equal to the person's ID must not be matched.
                TreeNode[] nodes = value != null ? tree.Nodes.Find(value.ID.ToString(), false) : new TreeNode[0];
                tree.SelectedNode = nodes.Length > 0 ? nodes[0] : null;
            }
        }

        private void fill(string pFilter)
        {
            tree.BeginUpdate();
            tree.Nodes.Clear();
            if (personal != null)
                foreach (Personal p in ((IDictionary)personal).Values)
                {
                    // With a department filter, people without a department are excluded, and so
                    // are people whose department is not in the filter.
                    if (filteredAbteilungen != null && filteredAbteilungen.Count > 0 && (p.Abteilung == null || !filteredAbteilungen.Contains(p.Abteilung.ID)))
                        continue;
                    // With numbers shown, a person numbered 17 reads "17 Nachname, Vorname", and
                    // the search text also matches against the number.
                    string text = (showPersonalnummern ? p.Nummer + " " : "") + p.Nachname + ", " + p.Vorname;
                    // pFilter is never null here, since every caller passes trimmed text or "".
                    if (pFilter.Length > 0 && text.IndexOf(pFilter, StringComparison.CurrentCultureIgnoreCase) < 0)
                        continue;
                    TreeNode node = tree.Nodes.Add(p.ID.ToString(), text);
                    node.Tag = p;
                    if (container != null)
                        foreach (DataRow row in container.Select("ParentID = " + p.ID))
                            node.Nodes.Add(row["StandortID"].ToString(), row["Bezeichnung"].ToString()).Tag = row;
                }
            // Sort orders the persons and their container children by text.
            tree.Sort();
            tree.EndUpdate();
        }

        /// <summary>
        /// Nimmt den Container-Knoten des Standortes aus dem Baum.
        /// </summary>
        public void entferneContainerStandort(int pStandortID)
        {
            foreach (TreeNode node in tree.Nodes.Find(pStandortID.ToString(), true))
                if (node.Parent != null) node.Remove();
        }

        public override void entferneFilter()
        {
            base.entferneFilter();
            selected = null;
            // Refilling with an empty filter leaves no node selected, matching the cleared
            // selection before the event fires.
            fill("");
            if (PersonalSelected != null) PersonalSelected(this, EventArgs.Empty);
        }
    }
}
