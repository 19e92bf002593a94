/*
 * Shows, for one person, the groups they belong to in the left pane and the groups they do not
 * belong to in the right pane, either as flat lists or as trees of top-level groups. The
 * constructor stores the person, starts in list view and calls bindTreeviews, which rebuilds both
 * panes from the membership table and the cached GlobalData.Personalgruppen dictionary, refreshing
 * that cache when an ID is missing. Join and leave handlers write through GlobalData.personalDB,
 * then rebind and raise On_PersonalGruppenChanged, in that order. The aktuelleAnsicht field
 * decides which pair of controls every handler reads its selection from.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ZenraVo.BLL;
using System.Data;

namespace EvriRo.Forms.P_Details
{
    public partial class PersonalGruppen : UserControl
    {
        /// <summary>
        /// Raised after a join or leave has been written and both panes rebuilt, so subscribers see
        /// the control already showing the new state.
        /// </summary>
        public delegate void PersonalGruppenChanged(object sender, EventArgs e);
        public event PersonalGruppenChanged On_PersonalGruppenChanged;

        /// <summary>
        /// Raised only by tsbtnClose_Click; this control does nothing else on close.
        /// </summary>
        public delegate void Personal_Details_Closed(object sender, EventArgs e);
        public event Personal_Details_Closed On_PersonalDetails_Closed;

        /// <summary>
        /// The person whose memberships are shown; its ID is the key for the membership query and
        /// for every add or remove call.
        /// </summary>
        private ZenraVo.BLL.Personal Personal;

        private enum Ansicht
        {
            Baum,
            Liste
        }

        /// <summary>
        /// Selects which pair of controls is visible and which selection each handler acts on; must
        /// agree with the control visibility set in the constructor and the view menu handlers.
        /// </summary>
        private Ansicht aktuelleAnsicht;

        /// <summary>
        /// The designer leaves both list views hidden, so they are made visible here to match the
        /// initial list view before the first bind.
        /// </summary>
        public PersonalGruppen(ZenraVo.BLL.Personal pPersonal)
        {
            InitializeComponent();

            this.Personal = pPersonal;
            this.aktuelleAnsicht = Ansicht.Liste;
            this.pgTree_Mitglied_InGruppen.Visible = false;
            this.pgTree_Nicht_Mitglied_InGruppen.Visible = false;
            this.lv_Zugewiesen.Visible = true;
            this.lv_NichtZugewiesen.Visible = true;
            bindTreeviews();

        }

        /// <summary>
        /// Rebuilds whichever view is current. In list view each item's Tag holds its group so
        /// click handlers can read the ID; in tree view the trees receive dictionaries of top-level
        /// groups instead.
        /// </summary>
        private void bindTreeviews()
        {
            // Both lists are cleared even in tree view, so the hidden lists never keep stale items
            // from an earlier list-view bind.
            lv_Zugewiesen.Items.Clear();
            lv_NichtZugewiesen.Items.Clear();

            // Each row is expected to have a GruppenID column; a value whose text is not an
            // integer makes Convert throw.
            DataTable tbl = GlobalData.personalDB.getPersonalGruppenByPersonalID(this.Personal.ID);

            PersonalgruppeDictionary Alle_Hauptgruppen_Of_Personal = new PersonalgruppeDictionary();
            // Holds every group the person is a member of, including subgroups; the tree view
            // hands it to the member tree so per-node membership can be checked later.
            PersonalgruppeDictionary Alle_Gruppen_Of_Personal = new PersonalgruppeDictionary();

            if (aktuelleAnsicht == Ansicht.Baum)
            {
                foreach (DataRow dr in tbl.Rows)
                {
                    int GruppenID = Convert.ToInt32(dr["GruppenID"].ToString());
                    // A membership that the cached dictionary does not know forces a full refresh;
                    // if the ID is still unknown afterwards the row is skipped. Several unknown
                    // IDs can each trigger their own refresh.
                    if (!GlobalData.Personalgruppen.Contains(GruppenID)) GlobalData.refreshPersonalgruppen(true);
                    if (GlobalData.Personalgruppen.Contains(GruppenID))
                    {
                        Personalgruppe pg = GlobalData.Personalgruppen[GruppenID];
                        Alle_Gruppen_Of_Personal.Add(pg.ID, pg);
                        // Membership in a subgroup is reduced to its top-level group for the tree.
                        // Example: a member of C, whose parent is B, whose parent is A,
                        // contributes A.
                        if (pg.Parent != null) pg = getHauptGruppe(pg);
                        // Several memberships under one top-level group add that root only once.
                        if (pg != null && !Alle_Hauptgruppen_Of_Personal.Contains(pg.ID)) Alle_Hauptgruppen_Of_Personal.Add(pg.ID, pg);
                    }
                }

                // The member tree gets only root groups; a node under such a root need not be a
                // membership, which is why the menu and toolbar handlers look nodes up in
                // Gruppen_Of_Personal.
                this.pgTree_Mitglied_InGruppen.Gruppen_Of_Personal = Alle_Gruppen_Of_Personal;
                this.pgTree_Mitglied_InGruppen.Personalgruppen = Alle_Hauptgruppen_Of_Personal;

                // Candidates for the right tree come from a fresh database read, each then
                // resolved against the cache so the same objects and Parent links are used.
                Personalgruppe[] gruppes = GlobalData.personalDB.GetPersonalgruppen().ValuesSorted.ToArray();
                PersonalgruppeDictionary pgdAlleNichtGruppenOfPersonal = new PersonalgruppeDictionary();

                foreach (Personalgruppe pGruppe in gruppes)
                {
                    int intID = pGruppe.ID;
                    if (!GlobalData.Personalgruppen.Contains(intID)) GlobalData.refreshPersonalgruppen(true);
                    if (GlobalData.Personalgruppen.Contains(intID))
                    {
                        Personalgruppe pg = GlobalData.Personalgruppen[intID];
                        if (pg.Parent != null) pg = getHauptGruppe(pg);
                        // A root goes to the right tree only if no membership lies under it.
                        // Example: member of B under A, with roots A and D, gives left roots {A}
                        // and right roots {D}.
                        if (pg != null && !Alle_Hauptgruppen_Of_Personal.Contains(pg.ID) && !pgdAlleNichtGruppenOfPersonal.Contains(pg.ID)) pgdAlleNichtGruppenOfPersonal.Add(pg.ID, pg);
                    }
                }

                this.pgTree_Nicht_Mitglied_InGruppen.Personalgruppen = pgdAlleNichtGruppenOfPersonal;
            }
            else if (aktuelleAnsicht == Ansicht.Liste)
            {
                // Left list is built in the row order of the membership table, not sorted.
                foreach (DataRow dr in tbl.Rows)
                {
                    int GruppenID = Convert.ToInt32(dr["GruppenID"].ToString());
                    if (!GlobalData.Personalgruppen.Contains(GruppenID)) GlobalData.refreshPersonalgruppen(true);
                    if (GlobalData.Personalgruppen.Contains(GruppenID))
                    {
                        Personalgruppe pg = GlobalData.Personalgruppen[GruppenID];
                        Alle_Gruppen_Of_Personal.Add(pg.ID, pg);
                        ListViewItem it = new ListViewItem(pg.Bezeichnung);
                        it.Tag = pg;
                        lv_Zugewiesen.Items.Add(it);
                    }
                }

                // Every known group not in the membership set goes to the right list, in
                // ValuesSorted order.
                PersonalgruppeDictionary Temp_pgd = GlobalData.personalDB.GetPersonalgruppen();
                foreach (Personalgruppe pGruppe in Temp_pgd.ValuesSorted)
                {
                    int intID = pGruppe.ID;
                    if (!GlobalData.Personalgruppen.Contains(intID)) GlobalData.refreshPersonalgruppen(true);
                    if (GlobalData.Personalgruppen.Contains(intID))
                    {
                        Personalgruppe pg = GlobalData.Personalgruppen[intID];

                        if (pg != null && !Alle_Gruppen_Of_Personal.Contains(pg.ID))
                        {
                            ListViewItem it = new ListViewItem(pg.Bezeichnung);
                            it.Tag = pg;
                            lv_NichtZugewiesen.Items.Add(it);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Follows Parent links to the top of the hierarchy and returns that root, or the group
        /// itself if it has no parent; for a non-null argument the result is never null.
        /// </summary>
        private Personalgruppe getHauptGruppe(Personalgruppe child)
        {
            Personalgruppe tmpGruppe = null;
            if (child.Parent != null)
            {
                tmpGruppe = child.Parent;
                if (tmpGruppe.Parent != null)
                {
                    do
                    {
                        tmpGruppe = tmpGruppe.Parent;
                    } while (tmpGruppe.Parent != null);
                }
            }
            else
            {
                tmpGruppe = child;
            }
            return tmpGruppe;

        }

        /// <summary>
        /// Left pane menu. In tree view the item offered depends on whether the selected node is an
        /// actual membership, and with no selection the menu is cancelled; in list view only
        /// leaving is offered and the menu always opens.
        /// </summary>
        private void cm_Mitglied_in_Gruppen_Opening(object sender, CancelEventArgs e)
        {
            if (aktuelleAnsicht == Ansicht.Baum)
            {
                if (this.pgTree_Mitglied_InGruppen.SelectedNode != null)
                {

                    TreeNode selNode = this.pgTree_Mitglied_InGruppen.SelectedNode;
                    Personalgruppe pg = (Personalgruppe)selNode.Tag;

                    // Gruppen_Of_Personal is assigned only in tree-view binds, so this check
                    // relies on bindTreeviews having run in tree view, which switching to that
                    // view ensures.
                    if (this.pgTree_Mitglied_InGruppen.Gruppen_Of_Personal.Contains(pg.ID))
                    {
                        this.beitreten_Item.Visible = false;
                        this.austreten_Item.Visible = true;
                    }
                    else
                    {
                        this.beitreten_Item.Visible = true;
                        this.austreten_Item.Visible = false;
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else if (aktuelleAnsicht == Ansicht.Liste)
            {
                this.beitreten_Item.Visible = false;
                this.austreten_Item.Visible = true;
            }
        }

        /// <summary>
        /// Right pane menu has only the join item, so this handler only decides whether to open;
        /// without a selection in the active control it cancels.
        /// </summary>
        private void cm_NichtMitglied_in_Gruppen_Opening(object sender, CancelEventArgs e)
        {
            if (aktuelleAnsicht == Ansicht.Baum)
            {
                if (this.pgTree_Nicht_Mitglied_InGruppen.SelectedNode != null)
                {

                    TreeNode selNode = this.pgTree_Nicht_Mitglied_InGruppen.SelectedNode;
                    Personalgruppe pg = (Personalgruppe)selNode.Tag;
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else if (aktuelleAnsicht == Ansicht.Liste)
            {
                if (lv_NichtZugewiesen.SelectedItems.Count > 0)
                {
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// In tree view joins the group of the selected node in the left tree, that is, a
        /// non-member node under one of the person's root groups.
        /// </summary>
        private void beitreten_Item_Click(object sender, EventArgs e)
        {
            if (aktuelleAnsicht == Ansicht.Baum)
            {
                if (this.pgTree_Mitglied_InGruppen.SelectedNode != null)
                {
                    TreeNode selNode = this.pgTree_Mitglied_InGruppen.SelectedNode;
                    ZenraVo.BLL.Personalgruppe pg = (ZenraVo.BLL.Personalgruppe)selNode.Tag;

                    GlobalData.personalDB.
                    add_Personal_toGruppe(this.Personal.ID, pg.ID,
                    GlobalData.CurrentUserID);

                    bindTreeviews();
                    if (On_PersonalGruppenChanged != null)
                    {
                        On_PersonalGruppenChanged(this, new EventArgs());
                    }


                }
            }
            else if (aktuelleAnsicht == Ansicht.Liste)
            {
                if (lv_Zugewiesen.SelectedItems.Count > 0)
                {

                    // All selected groups are written first and the list rebuilt only once
                    // afterwards, because bindTreeviews clears the items and would change
                    // SelectedItems during the loop.
                    foreach (ListViewItem item in lv_Zugewiesen.SelectedItems)
                    {
                        ZenraVo.BLL.Personalgruppe pg = (ZenraVo.BLL.Personalgruppe)item.Tag;

                        GlobalData.personalDB.
                        add_Personal_toGruppe(this.Personal.ID, pg.ID,
                        GlobalData.CurrentUserID);


                    }

                    bindTreeviews();
                    if (On_PersonalGruppenChanged != null)
                    {
                        On_PersonalGruppenChanged(this, new EventArgs());
                    }

                }
            }
        }

        /// <summary>
        /// Also attached to the toolbar leave button. Tree view removes the left tree's selected
        /// node; list view removes every selected item of the left list.
        /// </summary>
        private void austreten_Item_Click(object sender, EventArgs e)
        {
            if (aktuelleAnsicht == Ansicht.Baum)
            {
                if (this.pgTree_Mitglied_InGruppen.SelectedNode != null)
                {

                    TreeNode selNode = this.pgTree_Mitglied_InGruppen.SelectedNode;
                    ZenraVo.BLL.Personalgruppe pg = (ZenraVo.BLL.Personalgruppe)selNode.Tag;
                    GlobalData.personalDB.
                    remove_Personal_fromGruppe(this.Personal.ID, pg.ID,
                    GlobalData.CurrentUserID);

                    bindTreeviews();
                    if (On_PersonalGruppenChanged != null)
                    {
                        On_PersonalGruppenChanged(this, new EventArgs());
                    }


                }
            }
            else if (aktuelleAnsicht == Ansicht.Liste)
            {
                if (lv_Zugewiesen.SelectedItems.Count > 0)
                {

                    foreach (ListViewItem item in lv_Zugewiesen.SelectedItems)
                    {
                        ZenraVo.BLL.Personalgruppe pg = (ZenraVo.BLL.Personalgruppe)item.Tag;

                        GlobalData.personalDB.
                       remove_Personal_fromGruppe(this.Personal.ID, pg.ID,
                       GlobalData.CurrentUserID);

                    }

                    bindTreeviews();
                    if (On_PersonalGruppenChanged != null)
                    {
                        On_PersonalGruppenChanged(this, new EventArgs());
                    }
                }
            }
            // Disabled regardless of view or outcome; the selection handlers enable it again when
            // a member group is selected.
            this.tsbtn_GruppeVerlassen.Enabled = false;
        }

        /// <summary>
        /// Join from the right pane; in tree view the chosen node is a top-level group with no
        /// memberships beneath it.
        /// </summary>
        private void gruppeBeitretenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (aktuelleAnsicht == Ansicht.Baum)
            {
                if (pgTree_Nicht_Mitglied_InGruppen.SelectedNode != null)
                {
                    TreeNode selNode = this.pgTree_Nicht_Mitglied_InGruppen.SelectedNode;
                    Personalgruppe pg = (Personalgruppe)selNode.Tag;

                    GlobalData.personalDB.
                        add_Personal_toGruppe(this.Personal.ID, pg.ID,
                        GlobalData.CurrentUserID);

                    bindTreeviews();

                    if (On_PersonalGruppenChanged != null)
                    {
                        On_PersonalGruppenChanged(this, new EventArgs());
                    }

                    // Clears the right tree's selection after the rebind, so a later menu or
                    // toolbar action needs a fresh selection.
                    this.pgTree_Nicht_Mitglied_InGruppen.SelectedNode = null;
                }
            }
            else if (aktuelleAnsicht == Ansicht.Liste)
            {
                if (lv_NichtZugewiesen.SelectedItems.Count > 0)
                {


                    foreach (ListViewItem item in lv_NichtZugewiesen.SelectedItems)
                    {
                        ZenraVo.BLL.Personalgruppe pg = (ZenraVo.BLL.Personalgruppe)item.Tag;

                        GlobalData.personalDB.
                        add_Personal_toGruppe(this.Personal.ID, pg.ID,
                        GlobalData.CurrentUserID);


                    }

                    bindTreeviews();

                    if (On_PersonalGruppenChanged != null)
                    {
                        On_PersonalGruppenChanged(this, new EventArgs());
                    }

                }
            }
        }

        /// <summary>
        /// Keeps the right pane's header label at the splitter's x position; the designer starts
        /// both at the same value.
        /// </summary>
        private void splitContainer2_SplitterMoved(object sender, SplitterEventArgs e)
        {
            this.label2.Location = new System.Drawing.Point(this.splitContainer2.SplitterDistance, this.label2.Location.Y);
        }

        /// <summary>
        /// Enables join or leave on the toolbar depending on whether the selected left-tree node is
        /// an actual membership, since that tree also shows non-member subgroups.
        /// </summary>
        private void pgTree_Mitglied_InGruppen_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (pgTree_Mitglied_InGruppen.SelectedNode != null)
            {
                TreeNode selNode = this.pgTree_Mitglied_InGruppen.SelectedNode;
                Personalgruppe pg = (Personalgruppe)selNode.Tag;

                if (this.pgTree_Mitglied_InGruppen.Gruppen_Of_Personal.Contains(pg.ID))
                {
                    this.tsbtn_Eintreten.Enabled = false;
                    this.tsbtn_GruppeVerlassen.Enabled = true;
                }
                else
                {
                    this.tsbtn_Eintreten.Enabled = true;
                    this.tsbtn_GruppeVerlassen.Enabled = false;
                }
            }
            else
            {
                this.tsbtn_Eintreten.Enabled = false;
                this.tsbtn_GruppeVerlassen.Enabled = false;
            }

        }

        /// <summary>
        /// Every selection in the right tree enables join without a membership check.
        /// </summary>
        private void pgTree_Nicht_Mitglied_InGruppen_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (this.pgTree_Nicht_Mitglied_InGruppen.SelectedNode != null)
            {
                this.tsbtn_Eintreten.Enabled = true;
                this.tsbtn_GruppeVerlassen.Enabled = false;
            }
            else
            {
                this.tsbtn_Eintreten.Enabled = false;
                this.tsbtn_GruppeVerlassen.Enabled = false;
            }
        }

        /// <summary>
        /// Tree view uses focus to tell which tree the toolbar action refers to, since each tree
        /// keeps its own SelectedNode; if neither qualifying tree is focused, nothing is written.
        /// </summary>
        private void tsbtn_Eintreten_Click(object sender, EventArgs e)
        {
            if (aktuelleAnsicht == Ansicht.Baum)
            {
                if (this.pgTree_Mitglied_InGruppen.SelectedNode != null &&
                        this.pgTree_Mitglied_InGruppen.Focused == true)
                {
                    TreeNode selNode = this.pgTree_Mitglied_InGruppen.SelectedNode;
                    ZenraVo.BLL.Personalgruppe pg =
                        (ZenraVo.BLL.Personalgruppe)selNode.Tag;

                    GlobalData.personalDB.
                    add_Personal_toGruppe(this.Personal.ID, pg.ID,
                    GlobalData.CurrentUserID);

                    bindTreeviews();
                    if (On_PersonalGruppenChanged != null)
                    {
                        On_PersonalGruppenChanged(this, new EventArgs());
                    }

                }
                else if (pgTree_Nicht_Mitglied_InGruppen.SelectedNode != null
                        && this.pgTree_Nicht_Mitglied_InGruppen.Focused)
                {
                    TreeNode selNode =
                        this.pgTree_Nicht_Mitglied_InGruppen.SelectedNode;
                    ZenraVo.BLL.Personalgruppe pg =
                        (ZenraVo.BLL.Personalgruppe)selNode.Tag;

                    GlobalData.personalDB.
                        add_Personal_toGruppe(this.Personal.ID, pg.ID,
                        GlobalData.CurrentUserID);

                    bindTreeviews();

                    if (On_PersonalGruppenChanged != null)
                    {
                        On_PersonalGruppenChanged(this, new EventArgs());
                    }
                }
            }
            else if (aktuelleAnsicht == Ansicht.Liste)
            {
                // List view joins only from the right list; a selection in the left list does not
                // take part here.
                if (lv_NichtZugewiesen.SelectedItems.Count > 0)
                {
                    foreach (ListViewItem item in lv_NichtZugewiesen.SelectedItems)
                    {
                        ZenraVo.BLL.Personalgruppe pg = (ZenraVo.BLL.Personalgruppe)item.Tag;

                        GlobalData.personalDB.
                        add_Personal_toGruppe(this.Personal.ID, pg.ID,
                        GlobalData.CurrentUserID);

                    }

                    bindTreeviews();
                    if (On_PersonalGruppenChanged != null)
                    {
                        On_PersonalGruppenChanged(this, new EventArgs());
                    }
                }
            }

            // Disabled after every click, whether or not anything was written, until a selection
            // handler enables it again.
            this.tsbtn_Eintreten.Enabled = false;


        }

        /// <summary>
        /// Signals subscribers that the details should close; the control itself does not close or
        /// dispose anything.
        /// </summary>
        private void tsbtnClose_Click(object sender, EventArgs e)
        {
            if (On_PersonalDetails_Closed != null)
                On_PersonalDetails_Closed(this, new EventArgs());
        }

        /// <summary>
        /// Switching views flips visibility and the check marks, sets aktuelleAnsicht before
        /// rebinding so bindTreeviews builds the trees, and fills Gruppen_Of_Personal for the menu
        /// and AfterSelect checks.
        /// </summary>
        private void strukturansichtToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.listenansichtToolStripMenuItem.Checked = false;
            this.strukturansichtToolStripMenuItem.Checked = true;
            this.pgTree_Mitglied_InGruppen.Visible = true;
            this.pgTree_Nicht_Mitglied_InGruppen.Visible = true;
            this.lv_Zugewiesen.Visible = false;
            this.lv_NichtZugewiesen.Visible = false;
            this.aktuelleAnsicht = Ansicht.Baum;
            bindTreeviews();

        }

        /// <summary>
        /// Mirror of the tree-view switch; the rebind clears and refills both lists, so earlier
        /// list selections are lost.
        /// </summary>
        private void listenansichtToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.listenansichtToolStripMenuItem.Checked = true;
            this.strukturansichtToolStripMenuItem.Checked = false;
            this.pgTree_Mitglied_InGruppen.Visible = false;
            this.pgTree_Nicht_Mitglied_InGruppen.Visible = false;
            this.lv_Zugewiesen.Visible = true;
            this.lv_NichtZugewiesen.Visible = true;
            this.aktuelleAnsicht = Ansicht.Liste;
            bindTreeviews();
        }

        /// <summary>
        /// Only list view drives the leave button from here; in tree view the AfterSelect handlers
        /// manage the buttons.
        /// </summary>
        private void lv_Zugewiesen_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (aktuelleAnsicht == Ansicht.Liste)
            {
                if (lv_Zugewiesen.SelectedItems.Count == 0)
                {
                    this.tsbtn_GruppeVerlassen.Enabled = false;
                }
                else
                {
                    this.tsbtn_GruppeVerlassen.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Counterpart for the join button, also only in list view.
        /// </summary>
        private void lv_NichtZugewiesen_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (aktuelleAnsicht == Ansicht.Liste)
            {
                if (lv_NichtZugewiesen.SelectedItems.Count == 0)
                {
                    this.tsbtn_Eintreten.Enabled = false;
                }
                else
                {
                    this.tsbtn_Eintreten.Enabled = true;
                }
            }
        }
    }
}
