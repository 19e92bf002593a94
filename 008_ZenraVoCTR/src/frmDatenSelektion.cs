/*
 * Dialogs for picking one master-data entry, all built on frmDatenSelektionBase. Each subclass
 * builds a tree, then calls init with a delegate that reads the current choice and an optional
 * filter delegate. The base form wires up the double click and the search box. On closing with OK
 * it reads the choice into Selected, and keeps the dialog open while the reader returns null.
 * SelectedValue in each subclass casts Selected to its entry type. Flat lists come from liste and
 * are filtered by listenFilter; the specialised trees supply their own Filter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.DAL;

namespace ZenraVo.CTR
{
    /// <summary>
    /// Grundform der Stammdaten-Auswahldialoge: ein Baum oder eine Liste der Stammdaten mit einem
    /// Suchfeld, OK und Abbrechen. OK (auch Doppelklick) übernimmt den gewählten Eintrag; ohne
    /// Auswahl bleibt der Dialog offen.
    /// </summary>
    public class frmDatenSelektionBase : Form
    {
        protected TextBox txtFilter;
        protected Button btnOK;
        protected Button btnAbbrechen;
        protected Panel pnlButtons;
        /// <summary>
        /// Set by init. FormClosing calls it on OK, so init must run before the dialog can close
        /// with OK.
        /// </summary>
        private Func<object> auswahlLesen;
        private object selected;

        protected frmDatenSelektionBase()
        {
            txtFilter = new TextBox { Dock = DockStyle.Top };
            btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            btnAbbrechen = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            pnlButtons = new Panel { Dock = DockStyle.Bottom, Height = 26 };
            pnlButtons.Controls.AddRange(new Control[] { btnOK, btnAbbrechen });
            AcceptButton = btnOK;
            CancelButton = btnAbbrechen;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            Size = new Size(300, 400);
            FormClosing += delegate (object sender, FormClosingEventArgs e)
            {
                // Closing without OK leaves Selected as it was.
                if (DialogResult != DialogResult.OK)
                    return;
                selected = auswahlLesen();
                // A null choice cancels the close, so OK with nothing chosen keeps the dialog
                // open.
                e.Cancel = selected == null;
            };
        }

        /// <summary>
        /// Zeigt das Auswahl-Control; pAuswahlLesen liefert den dort gewählten Eintrag,
        /// pFilter filtert nach dem Text des Suchfeldes (null: kein Suchfeld).
        /// </summary>
        protected void init(Control pAuswahl, Func<object> pAuswahlLesen, Action<string> pFilter)
        {
            auswahlLesen = pAuswahlLesen;
            pAuswahl.Dock = DockStyle.Fill;
            // A double click closes only when the reader returns a choice. Setting DialogResult
            // closes a modal form, and FormClosing then reads the choice again.
            pAuswahl.DoubleClick += delegate { if (auswahlLesen() != null) { DialogResult = DialogResult.OK; } };
            // The buttons are added last, so they dock first at the bottom, then the search box at
            // the top; the selection control fills the rest.
            Controls.Add(pAuswahl);
            if (pFilter != null)
            {
                Controls.Add(txtFilter);
                txtFilter.TextChanged += delegate { pFilter(txtFilter.Text); };
            }
            Controls.Add(pnlButtons);
        }

        /// <summary>
        /// The setter lets a subclass preset the value; closing with OK overwrites it with the
        /// reader's result.
        /// </summary>
        protected object Selected { get { return selected; } set { selected = value; } }

        /// <summary>
        /// Ein flacher Baum aus den Einträgen eines Stammdaten-Verzeichnisses, nach Bezeichnung
        /// sortiert; mit Rechten nur die, die der Benutzer öffnen darf.
        /// </summary>
        protected static TreeView liste(DictionaryBase pEintraege, Rights pRights)
        {
            TreeView tree = new TreeView { HideSelection = false, ShowLines = false, ShowRootLines = false, Sorted = true };
            if (pEintraege != null)
                foreach (object eintrag in ((IDictionary)pEintraege).Values)
                {
                    IHuDatenfeldType typ = eintrag as IHuDatenfeldType;
                    string schluessel = eintrag.GetType().FullName;
                    // An entry is skipped only when a Rights object is given, a right key exists
                    // for the entry's type name, and the user lacks the "open" right for its ID.
                    // Entries of types without a key, or without rights, are always listed.
                    if (typ != null && pRights != null && pRights.isRightTypeCodeKeyExisting(schluessel) && !pRights.hasObjectRight(schluessel, "open", typ.ID.ToString()))
                        continue;
                    // The node key is the ID text, which waehle uses to find the node; entries
                    // without IHuDatenfeldType get an empty key and their ToString text.
                    TreeNode node = tree.Nodes.Add(typ != null ? typ.ID.ToString() : "", typ != null ? typ.Bezeichnung : eintrag.ToString());
                    node.Tag = eintrag;
                }
            return tree;
        }

        /// <summary>
        /// Blendet die Einträge eines flachen Baumes aus, deren Text den Filter nicht enthält.
        /// </summary>
        protected static Action<string> listenFilter(TreeView pTree)
        {
            // The node list is captured on the first filter call and reused. Nodes added to the
            // tree after that call are dropped by the next call, which clears the tree.
            List<TreeNode> alle = new List<TreeNode>();
            return delegate (string filter)
            {
                if (alle.Count == 0)
                    foreach (TreeNode n in pTree.Nodes) alle.Add(n);
                pTree.BeginUpdate();
                pTree.Nodes.Clear();
                foreach (TreeNode n in alle)
                    if (n.Text.IndexOf(filter, StringComparison.CurrentCultureIgnoreCase) >= 0)
                        pTree.Nodes.Add(n);
                pTree.EndUpdate();
            };
        }

        protected static object tagOf(TreeNode pNode)
        {
            // Null when no node is selected, which the base form treats as "no choice".
            return pNode != null ? pNode.Tag : null;
        }

        protected static void waehle(TreeView pTree, IHuDatenfeldType pEintrag)
        {
            if (pEintrag == null)
                return;
            // Searches all levels for a node keyed by the ID text and selects the first match;
            // without a match the selection stays.
            TreeNode[] nodes = pTree.Nodes.Find(pEintrag.ID.ToString(), true);
            if (nodes.Length > 0)
                pTree.SelectedNode = nodes[0];
        }
    }

    public class frmDatenSelektionAbteilung : frmDatenSelektionBase
    {
        private ABTree.ABTree tree;

        public frmDatenSelektionAbteilung(AbteilungCollection pAbteilungen, Rights pRights)
        {
            tree = new ABTree.ABTree(pRights);
            tree.Abteilungen = pAbteilungen;
            // The choice is the Tag of the tree's selected node.
            init(tree, () => tagOf(tree.SelectedNode), tree.Filter);
        }

        public void SetSelectedAbteilung(Abteilung pAbteilung)
        {
            if (pAbteilung == null) return;
            // Searches all levels for a node keyed by the department's ID text; without a match
            // the selection stays.
            TreeNode[] nodes = tree.Nodes.Find(pAbteilung.ID.ToString(), true);
            if (nodes.Length > 0) tree.SelectedNode = nodes[0];
        }

        public Abteilung SelectedValue { get { return (Abteilung)Selected; } }
    }

    public class frmDatenSelektionWarengruppe2 : frmDatenSelektionBase
    {
        private WGTree tree;

        public frmDatenSelektionWarengruppe2(WarengruppeDictionary pWarengruppen, Rights pRights)
        {
            tree = new WGTree { UserRights = pRights };
            tree.Warengruppen = pWarengruppen;
            init(tree, () => tagOf(tree.SelectedNode), tree.Filter);
        }

        public void SetSelectedWarengruppe(Warengruppe pWarengruppe)
        {
            if (pWarengruppe != null) tree.SelectWarenGruppe(pWarengruppe.ID);
        }

        public Warengruppe SelectedValue { get { return (Warengruppe)Selected; } }
    }

    public class frmDatenSelektionStandort2 : frmDatenSelektionBase
    {
        protected SOTree tree;

        public frmDatenSelektionStandort2(StandortDictionary pStandorte, Rights pRights)
        {
            tree = new SOTree();
            tree.UserRights = pRights;
            // The DAL defaults to the global one in Sprache.clsGlobaleSprache and can be replaced
            // through the DAL property.
            tree.DAL = Sprache.clsGlobaleSprache.DAL;
            tree.Standorte = pStandorte;
            // The node the tree shows as selected: SelectedStandort skips a selection made without
            // mouse or keys, as of the first node when the tree takes the focus (so a click on
            // that node changes nothing). SOTree reports a double click by its own DoubleClick.
            init(tree, () => tagOf(((TreeView)tree).SelectedNode), tree.Filter);
            // Sets OK on any double click; FormClosing still keeps the dialog open if nothing is
            // selected.
            tree.DoubleClick += delegate { DialogResult = DialogResult.OK; };
        }

        public DataAccessSQLClient DAL { set { tree.DAL = value; } }

        /// <summary>
        /// Setzt beim Öffnen den Fokus in den Baum statt in das Suchfeld.
        /// </summary>
        public bool FocusOnListView { get; set; }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Runs once the form is visible, so the focus call takes effect.
            if (FocusOnListView) tree.Focus(); else txtFilter.Focus();
        }

        public Standort SelectedValue { get { return (Standort)Selected; } }
    }

    /// <summary>
    /// Auswahl eines Standortes, auch der Standorte von Personal (Container).
    /// </summary>
    public class frmDatenSelektionStandortPersonal : frmDatenSelektionStandort2
    {
        public frmDatenSelektionStandortPersonal(DataAccessSQLClient pDAL, StandortDictionary pStandorte, Rights pRights, Benutzer pBenutzer)
            : base(pStandorte, pRights)
        {
            // Sets ShowContainer on the tree after the base constructor has built it, then
            // replaces its DAL with pDAL.
            tree.ShowContainer = true;
            DAL = pDAL;
        }
    }

    public class frmDatenSelektionPersonalgruppe : frmDatenSelektionBase
    {
        private PGTree tree;

        public frmDatenSelektionPersonalgruppe(PersonalgruppeDictionary pPersonalgruppen, Rights pRights)
        {
            tree = new PGTree(pRights);
            tree.Personalgruppen = pPersonalgruppen;
            init(tree, () => tagOf(tree.SelectedNode), tree.Filter);
        }

        public Personalgruppe SelectedValue { get { return (Personalgruppe)Selected; } }
    }

    public class frmDatenSelektionLehrgang : frmDatenSelektionBase
    {
        private LehrgaengeTree.LehrgaengeTree tree;

        public frmDatenSelektionLehrgang(LehrgangDictionary pLehrgaenge, Rights pRights)
        {
            tree = new LehrgaengeTree.LehrgaengeTree(pRights);
            tree.Lehrgaenge = pLehrgaenge;
            init(tree, () => tagOf(tree.SelectedNode), tree.Filter);
        }

        public Lehrgang SelectedValue { get { return (Lehrgang)Selected; } }
    }

    public class frmDatenSelektionQualifikation : frmDatenSelektionBase
    {
        private QualifikationenTree.QualifikationenTree tree;

        public frmDatenSelektionQualifikation(QualifikationsDictionary pQualifikationen, Rights pRights)
        {
            tree = new QualifikationenTree.QualifikationenTree(pRights);
            tree.Qualifikationen = pQualifikationen;
            init(tree, () => tagOf(tree.SelectedNode), tree.Filter);
        }

        public Qualifikation SelectedValue { get { return (Qualifikation)Selected; } }
    }

    public class frmDatenSelektionNutzungsart : frmDatenSelektionBase
    {
        public frmDatenSelektionNutzungsart(NutzungsartDictionary pNutzungsarten, Rights pRights)
        {
            // A sorted flat list, filtered by the search box.
            TreeView tree = liste(pNutzungsarten, pRights);
            init(tree, () => tagOf(tree.SelectedNode), listenFilter(tree));
        }

        public Nutzungsart SelectedValue { get { return (Nutzungsart)Selected; } }
    }

    public class frmDatenSelektionDienstgradgruppe : frmDatenSelektionBase
    {
        public frmDatenSelektionDienstgradgruppe(DienstgradgruppeDictionary pDienstgradgruppen, Rights pRights)
        {
            TreeView tree = liste(pDienstgradgruppen, pRights);
            init(tree, () => tagOf(tree.SelectedNode), listenFilter(tree));
        }

        public Dienstgradgruppe SelectedValue { get { return (Dienstgradgruppe)Selected; } }
    }

    public class frmDatenSelektionStatus : frmDatenSelektionBase
    {
        public frmDatenSelektionStatus(InventarStatusDictionary pStati, Rights pRights)
        {
            TreeView tree = liste(pStati, pRights);
            init(tree, () => tagOf(tree.SelectedNode), listenFilter(tree));
        }

        public InventarStatus SelectedValue { get { return (InventarStatus)Selected; } }
    }

    public class frmDatenSelektionAdressentyp : frmDatenSelektionBase
    {
        private TreeView tree;

        public frmDatenSelektionAdressentyp(AdressentypDictionary pAdressentypen)
        {
            // Without a Rights object every address type is listed.
            tree = liste(pAdressentypen, null);
            init(tree, () => tagOf(tree.SelectedNode), listenFilter(tree));
        }

        public Adressentyp SelectedValue
        {
            get { return (Adressentyp)Selected; }
            // Stores the value and selects its node, so the dialog opens with it highlighted.
            set { Selected = value; waehle(tree, value); }
        }
    }

    /// <summary>
    /// Auswahl einer Kostenstelle; mit ShowGruendeDropdownList zusätzlich eines Grundes aus den
    /// Gründen der gewählten Kostenstelle, der bei GrundIstPflicht gewählt sein muss.
    /// </summary>
    public class frmDatenSelektionKostenstelle : frmDatenSelektionBase
    {
        private TreeView tree;
        private ComboBox cbGrund;

        public frmDatenSelektionKostenstelle(KostenstelleDictionary pKostenstellen, Rights pRights)
        {
            tree = liste(pKostenstellen, pRights);
            cbGrund = new ComboBox { Dock = DockStyle.Bottom, DropDownStyle = ComboBoxStyle.DropDownList, Visible = false };
            // The reader is auswahl, so the Grund check also applies to OK and to double click.
            init(tree, auswahl, listenFilter(tree));
            Controls.Add(cbGrund);
            // The reasons are refilled on every new selection, which drops any reason chosen
            // earlier.
            tree.AfterSelect += delegate { fuelleGruende(); };
        }

        public bool ShowGruendeDropdownList { get { return cbGrund.Visible; } set { cbGrund.Visible = value; } }
        /// <summary>
        /// Read when a node is selected, so it has to be set before the user chooses a cost centre.
        /// </summary>
        public List<KostenstelleGrund> KostenstelleGruende { get; set; }
        public bool GrundIstPflicht { get; set; }
        public Grund SelectedGrund { get; private set; }
        public Kostenstelle SelectedValue { get { return (Kostenstelle)Selected; } }

        public void SetSelectedKostenstelle(Kostenstelle pKostenstelle)
        {
            waehle(tree, pKostenstelle);
        }

        private void fuelleGruende()
        {
            cbGrund.Items.Clear();
            Kostenstelle kst = tagOf(tree.SelectedNode) as Kostenstelle;
            // Lists only the reasons whose KostenstelleID equals the selected cost centre's ID;
            // with no cost centre or no list, the box stays empty.
            if (kst != null && KostenstelleGruende != null)
                foreach (KostenstelleGrund kg in KostenstelleGruende)
                    if (kg.KostenstelleID == kst.ID)
                        cbGrund.Items.Add(kg.Grund);
        }

        private object auswahl()
        {
            // Sets SelectedGrund as a side effect of reading the choice; it is always null while
            // the drop-down is hidden.
            SelectedGrund = ShowGruendeDropdownList ? cbGrund.SelectedItem as Grund : null;
            // When a reason is required and none is chosen, returning null keeps the dialog open,
            // even though a cost centre is selected.
            if (ShowGruendeDropdownList && GrundIstPflicht && SelectedGrund == null)
                return null;
            return tagOf(tree.SelectedNode);
        }
    }

    /// <summary>
    /// Auswahl einer Personalgruppe oder (mit pSelectIntern) einer Person. SelectedValue ist eine
    /// Tabelle mit der gewählten Zeile (ID, Name, Typ "Personalgruppe" oder "Personal").
    /// </summary>
    public class frmDatenSelektionPersonalgruppePersonal : frmDatenSelektionBase
    {
        public frmDatenSelektionPersonalgruppePersonal(string pTitel, bool pSelectIntern, DataAccessSQLClient pDAL, Rights pRights, PersonalgruppeDictionary pPersonalgruppen, PersonalDictionary pPersonal)
        {
            Text = pTitel;
            TreeView tree = liste(pPersonalgruppen, pRights);
            // Persons are appended after the groups as copies, because a tree node can belong to
            // only one tree; the copies keep their Tag.
            if (pSelectIntern)
                foreach (TreeNode node in liste(pPersonal, pRights).Nodes)
                    tree.Nodes.Add((TreeNode)node.Clone());
            init(tree, () => tagOf(tree.SelectedNode), listenFilter(tree));
        }

        public DataTable SelectedValue
        {
            get
            {
                IHuDatenfeldType eintrag = Selected as IHuDatenfeldType;
                // Null when nothing was chosen, or when the choice is not an IHuDatenfeldType.
                if (eintrag == null) return null;
                DataTable tbl = new DataTable();
                tbl.Columns.Add("ID", typeof(int));
                tbl.Columns.Add("Name", typeof(string));
                tbl.Columns.Add("Typ", typeof(string));
                // Example: a chosen Personal with ID 7 gives one row (7, its Bezeichnung,
                // "Personal"); any other entry gets "Personalgruppe".
                tbl.Rows.Add(eintrag.ID, eintrag.Bezeichnung, eintrag is Personal ? "Personal" : "Personalgruppe");
                return tbl;
            }
        }
    }

    /// <summary>
    /// Auswahl eines Kontaktes; mit ModulName nur der Kontakte ohne Modul und dieses Moduls.
    /// </summary>
    public class frmDatenSelektionKontakt : frmDatenSelektionBase
    {
        private KontaktDictionary kontakte;
        private TreeView tree;

        public frmDatenSelektionKontakt(KontaktDictionary pKontakte, CTRDB pDB)
        {
            kontakte = pKontakte;
            tree = new TreeView { HideSelection = false, ShowLines = false, ShowRootLines = false, Sorted = true };
            // The tree starts empty; OnLoad fills it once ModulName is known.
            init(tree, () => tagOf(tree.SelectedNode), listenFilter(tree));
        }

        /// <summary>
        /// Must be set before the dialog loads, since the list is built in OnLoad.
        /// </summary>
        public string ModulName { get; set; }

        public Kontakt Kontakt { get { return (Kontakt)Selected; } }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Contacts without a module are always shown; others only when their module equals
            // ModulName. The text is trimmed of spaces and commas, so Nachname "A" with empty
            // Vorname and Firma gives "A,  " and then "A".
            if (kontakte != null)
                foreach (Kontakt k in ((IDictionary)kontakte).Values)
                    if (k.ModulName == null || k.ModulName == ModulName)
                        tree.Nodes.Add(k.ID.ToString(), (k.Nachname + ", " + k.Vorname + " " + k.Firma).Trim(' ', ',')).Tag = k;
        }
    }
}
