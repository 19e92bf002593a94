/*
 * Shows which test definitions are assigned to one goods group and lets the user maintain that
 * assignment. lvPruefungen lists the definitions with their time and value trigger settings and
 * the active and status-effect flags. lvPruefschritte shows the steps of the selected definition,
 * grouped by test procedure. SetWarengruppen must run before PlacePruefDefinitionen, which looks
 * up the group by ID, reloads everything through _pruefdefinition and rebuilds the list. Adding,
 * removing and double-click edits write to the database first and then call PlacePruefDefinitionen
 * again, so the list is always rebuilt from stored data rather than patched in place.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using SpreadsheetGear;
using ZenraVo.BLL;
using ZenraVo.CTR;
using LanvaFen.BLL;
using ZenraVo.DAL;
using DormeVo.Contract;
using HuDIvRessourceManager.Contract;
using LanvaFen.CTR;
using ElnoNoIvContent.Contract;

using System.Resources;
using System.Globalization;
#endregion

namespace LanvaFen.Controls.Verwaltung
{
    /// <summary>
    /// Dieses Control stellt die bestehende Zuordnung von Prüfdefinitionen zu Warengruppen bereit.
    /// Änderungen der Zuordnung und Attribute der bestehenden werden im Rahmen dieses Control gesteuert
    /// </summary>
    public class WarengruppenVerwaltungPruefungen : UserControl
    {
        #region Fields

        /// <summary>
        /// Groups handed in through SetWarengruppen. PlacePruefDefinitionen indexes this by ID, so
        /// it must be set before any group is placed.
        /// </summary>
        private WarengruppeDictionary m_Warengruppen;
        /// <summary>
        /// The group currently shown. It stays null until PlacePruefDefinitionen has run, and while
        /// it is null bestehendePruefDefHinzufuegen does nothing.
        /// </summary>
        private Warengruppe warengruppe;
        /// <summary>
        /// Public selection list filled by the caller. If it holds more than one group,
        /// bestehendePruefDefHinzufuegen shows a message instead of opening the add dialog.
        /// </summary>
        public List<Warengruppe> SelectedWarengruppen;
        /// <summary>
        /// Definitions of the current group, reloaded in PlacePruefDefinitionen and passed to the
        /// add dialog.
        /// </summary>
        private PruefDefinitionDictionary PruefDefinitionenDic;
        private PruefDefinitionDB _pruefdefinition = null;
        private bool pruefdefSelected;
        private DataAccessSQLClient m_DAL;
        private IContentManager _contentManager;

        /// <summary>
        /// Groups every trigger of the current group by definition ID, one entry per definition. It
        /// is rebuilt on each PlacePruefDefinitionen and read again by the double-click edit
        /// dialog.
        /// </summary>
        Dictionary<int, PruefdefWithTrigger> _myPruefDef;

        /// <summary>
        /// Font shared by the trigger cells, which are added with explicit colours and font.
        /// </summary>
        Font _itemFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

        private ListView lvPruefschritte;
        private ElnoNoListView lvPruefungen;
        private System.Windows.Forms.Splitter splitter1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        public ToolStrip toolStripPruefungen;
        private ColumnHeader columnHeader3;
        private ToolStripLabel tslblWarengruppenName;

        private System.ComponentModel.IContainer components = null;

        #endregion Fields

        #region Constructors

        public WarengruppenVerwaltungPruefungen()
        {
            // Designer setup runs first because the lines below add columns to lvPruefungen, which
            // it creates.
            InitializeComponent();

            SelectedWarengruppen = new List<Warengruppe>();

            // The eleven columns are added in the same order in which PlacePruefDefinitionen adds
            // the item text and its ten subitems. The double-click handler maps a column index
            // directly to SubItems[index], so columns and cells must stay in step.
            lvPruefungen.Columns.Add(new ElnoNoColumnHeader("Beschreibung", 150));
            lvPruefungen.Columns.Add(new ElnoNoColumnHeader("Norm", 100));
            lvPruefungen.Columns.Add(new ElnoNoColumnHeader("Gültig von", 75));
            lvPruefungen.Columns.Add(new ElnoNoColumnHeader("Gültig bis", 75));

            lvPruefungen.Columns.Add(new ElnoNoColumnHeader("D:Intervall", 75));
            lvPruefungen.Columns.Add(new ElnoNoColumnHeader("D:Warnintervall", 75));

            lvPruefungen.Columns.Add(new ElnoNoColumnHeader("W:Anfangswert", 75));
            lvPruefungen.Columns.Add(new ElnoNoColumnHeader("W:Intervall", 75));
            lvPruefungen.Columns.Add(new ElnoNoColumnHeader("W:Warnintervall", 75));

            // The double-click handler branches on this header's Name, so "Aktiv" must match the
            // string checked there.
            ElnoNoBoolColumnHeader aktiv = new ElnoNoBoolColumnHeader("Aktiv", 50);
            aktiv.Editable = true;
            aktiv.TrueImage = LanvaFen.Properties.Resources.FlagGreen;
            aktiv.FalseImage = LanvaFen.Properties.Resources.FlagRed;
            aktiv.Name = "Aktiv";
            lvPruefungen.Columns.Add(aktiv);

            // Like the Aktiv column, this one is matched by Name "Statusauswirkung" in the
            // double-click handler.
            ElnoNoBoolColumnHeader status = new ElnoNoBoolColumnHeader("Statusauswirkung", 50);
            status.Editable = true;
            status.TrueImage = LanvaFen.Properties.Resources.Haken;
            status.FalseImage = LanvaFen.Properties.Resources.Kasten;
            status.Name = "Statusauswirkung";
            lvPruefungen.Columns.Add(status);

            GlobalDataPruefungen.SetFeldFormat(this);

            // Every read and write of definitions, triggers and flags in this control goes through
            // this object, built on the host's data access.
            _pruefdefinition = new PruefDefinitionDB(GlobalDataPruefungen.Host.DAL);


            // The service may be absent, so the double-click handler checks for null before
            // notifying it.
            _contentManager = (IContentManager)GlobalDataPruefungen.Host.ServiceContainer.GetService(typeof(IContentManager));


        }

        #endregion Constructors

        #region Event Delegates

        public delegate void OnPruefdefSelectedChangedDelegate(object sender, EventArgs e);

        #endregion Event Delegates

        #region Events

        public event OnPruefdefSelectedChangedDelegate OnPruefdefSelectedChanged_Event;

        #endregion Events

        #region Public Methods

        public void SetWarengruppen(WarengruppeDictionary pWarengruppen)
        {
            m_Warengruppen = pWarengruppen;
        }

        #endregion Public Methods

        #region Properties

        /// <summary>
        /// The setter raises OnPruefdefSelectedChanged_Event on every assignment, even when the
        /// value does not change. The selection helpers below assign it as a side effect, so
        /// calling them also fires the event.
        /// </summary>
        public bool PruefdefSelected
        {
            get { return pruefdefSelected; }
            set
            {
                pruefdefSelected = value;
                if (OnPruefdefSelectedChanged_Event != null)
                    OnPruefdefSelectedChanged_Event(this, new EventArgs());
            }
        }

        #endregion Properties

        #region Private Methods

        //Prüfschritte in Listview sortiert einfügen.
        private void fillListViewSorted(PruefDefinitionSchrittCollection Pruefschritte)
        {
            // Only the items are cleared here. Groups are added for every procedure name, and each
            // item finds its group through the procedure name used as the group key.
            lvPruefschritte.Items.Clear();

            // Copies the procedure names and sorts them with the default string comparer, so the
            // groups appear alphabetically.
            ArrayList liste = new ArrayList(Pruefschritte.PruefVerfahren);
            liste.Sort();

            foreach (string s in liste)
            {
                lvPruefschritte.Groups.Add(s, s);
            }

            foreach (PruefDefinitionSchritt ps in Pruefschritte.ValuesSorted)
            {
                // Columns are order number, name and instruction. The Tag keeps the step object
                // for getSelectedPruefSchritt and getSelectedPruefSchrittID.
                ListViewItem lvi = new ListViewItem(ps.Reihenfolge.ToString());
                lvi.SubItems.Add(ps.Bezeichnung);
                lvi.SubItems.Add(ps.Anweisung);
                lvi.Tag = ps;
                lvi.Group = lvPruefschritte.Groups[ps.Pruefverfahren];
                lvPruefschritte.Items.Add(lvi);

            }

        }

        /// <summary>
        /// Die Prüfschritte der ausgewählten Prüfdefinition werden in der ListView angezeigt
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvPruefungen_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the first selected definition's steps are shown. When the selection becomes
            // empty, only the flag is reset and lvPruefschritte keeps its last content.
            if (lvPruefungen.SelectedIndices.Count > 0)
            {
                ListViewItem item = lvPruefungen.SelectedItems[0];
                PruefDefinition pd = (PruefDefinition)item.Tag;
                if (pd != null)
                {
                    PruefdefSelected = true;
                    fillListViewSorted(pd.PruefSchritte);
                }
            }
            else
            {
                PruefdefSelected = false;
            }

        }

        /// <summary>
        /// Requires at least one selected step, because SelectedItems[0] is read without a check.
        /// </summary>
        private int getSelectedPruefSchrittID()
        {
            ListViewItem item = lvPruefschritte.SelectedItems[0];
            PruefDefinitionSchritt pruefsch = (PruefDefinitionSchritt)item.Tag;
            return pruefsch.ID;
        }

        private int getCountOnSelectedSchritte()
        {
            return lvPruefschritte.SelectedItems.Count;
        }

        /// <summary>
        /// Returns the number of selected definitions and syncs PruefdefSelected with it, which
        /// raises the change event.
        /// </summary>
        private int getCountOnSelectedPruefDefinitionen()
        {
            if (lvPruefungen.SelectedItems.Count == 0)
            {
                PruefdefSelected = false;
            }
            else
            {
                PruefdefSelected = true;
            }
            return lvPruefungen.SelectedItems.Count;
        }

        /// <summary>
        /// Returns -1 both when nothing is selected and when the first selected item carries no
        /// definition in its Tag.
        /// </summary>
        private int getSelectedPruefDefinitionID()
        {
            if (lvPruefungen.SelectedIndices.Count > 0)
            {
                ListViewItem item = lvPruefungen.SelectedItems[0];
                PruefDefinition pd = (PruefDefinition)item.Tag;
                if (pd != null)
                {
                    PruefdefSelected = true;
                    return pd.ID;
                }
                return -1;
            }
            else
            {
                PruefdefSelected = false;
                return -1;
            }
        }

        /// <summary>
        /// Besides returning the definitions for the given group ID, this also overwrites the
        /// cached PruefDefinitionenDic.
        /// </summary>
        private PruefDefinitionDictionary getPruefDefinitionenByWarenGruppe(int WgID)
        {
            PruefDefinitionenDic = _pruefdefinition.GetDefinitionen(WgID);
            return PruefDefinitionenDic;
        }

        /// <summary>
        /// Requires a selected definition, because SelectedItems[0] is read without a check.
        /// </summary>
        private PruefDefinition getSelectedPruefDefinition()
        {
            ListViewItem item = lvPruefungen.SelectedItems[0];
            PruefDefinition pd = (PruefDefinition)item.Tag;
            if (pd == null)
            {
                PruefdefSelected = false;
            }
            else
            {
                PruefdefSelected = true;
            }
            return pd;
        }

        private PruefDefinitionSchritt getSelectedPruefSchritt()
        {
            ListViewItem item = lvPruefschritte.SelectedItems[0];
            PruefDefinitionSchritt pruefsch = (PruefDefinitionSchritt)item.Tag;
            return pruefsch;
        }

        private void prüfDefinitionHinzufügenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bestehendePruefDefHinzufuegen();
        }

        private void PrüfdefinitionLöschenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bestehendePruefDefEntfernen();
        }

        /// <summary>
        /// Opens the add dialog for the current group. After OK, the list is reloaded and the group
        /// is told that its assignment changed.
        /// </summary>
        public void bestehendePruefDefHinzufuegen()
        {
            if (warengruppe == null)
                return;
            if ((SelectedWarengruppen != null) && (SelectedWarengruppen.Count > 1))
            {
                MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen80", GlobalDataPruefungen.Host.CultureInfo),
                    GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen3", GlobalDataPruefungen.Host.CultureInfo),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (warengruppe != null)
            {

                // The dialog gets the definitions already assigned and the group ID, and is opened
                // in its "neu" mode.
                PruefDefinitionHinzufuegen pdh = new PruefDefinitionHinzufuegen(PruefDefinitionenDic, warengruppe.ID, PruefDefinitionHinzufuegen.Status.neu);

                if (pdh.ShowDialog() == DialogResult.OK)
                {
                    PlacePruefDefinitionen(warengruppe);
                    warengruppe.ChangePruefdefinitionZuordnung();
                }
            }
        }

        /// <summary>
        /// Single and multiple selection take different paths. With several definitions selected,
        /// one confirmation covers all of them and definitions in use are skipped. With one
        /// definition selected, the in-use check comes first and confirmation is asked only if the
        /// definition can be deleted.
        /// </summary>
        public void bestehendePruefDefEntfernen()
        {
            if (this.getCountOnSelectedPruefDefinitionen() > 0)
            {

                if (this.getCountOnSelectedPruefDefinitionen() > 1)
                {
                    if (MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen81", GlobalDataPruefungen.Host.CultureInfo),
                        GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen82", GlobalDataPruefungen.Host.CultureInfo), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        Int32 Count = 0;
                        foreach (ListViewItem item in lvPruefungen.SelectedItems)
                        {
                            bool blnPdefDeletable = true;
                            PruefDefinition pd = (PruefDefinition)item.Tag;

                            // Any row returned means the definition is still in use for this
                            // group, so it is counted and left in place.
                            DataTable dt = _pruefdefinition.GetPruefdefinitionenByWarengruppenID_InUse(pd.ID, warengruppe.ID);


                            if (dt.Rows.Count > 0)
                            {
                                Count++;
                                blnPdefDeletable = false;
                            }

                            if (blnPdefDeletable == true)
                            {
                                // Deletion is recorded with the current user's ID.
                                _pruefdefinition.DeletePruefDefinitionFromWarenGruppen(warengruppe.ID, pd.ID, GlobalDataPruefungen.CurrentUser.ID);
                            }
                        }
                        // Example: 3 definitions are selected and 2 are in use. Then 1 is deleted,
                        // Count is 2, and the plural message is built as resource text, then "2",
                        // then resource text.
                        if (Count > 0)
                        {
                            if (Count == 1)
                            {
                                MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen83", GlobalDataPruefungen.Host.CultureInfo),
                                    GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen10", GlobalDataPruefungen.Host.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen84", GlobalDataPruefungen.Host.CultureInfo) +
                                    Count + GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen85", GlobalDataPruefungen.Host.CultureInfo),
                                    GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen10", GlobalDataPruefungen.Host.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                        }
                        // Runs whether or not anything was deleted, so the group is notified and
                        // the list is rebuilt after every confirmed multi-delete.
                        warengruppe.ChangePruefdefinitionZuordnung();
                        this.PlacePruefDefinitionen(warengruppe);

                    }
                }
                else
                {
                    // getSelectedPruefDefinitionID can return -1 if the item has no Tag, and that
                    // value is then passed to the in-use query as it is.
                    int pruefdefid = getSelectedPruefDefinitionID();
                    DataTable dt = _pruefdefinition.GetPruefdefinitionenByWarengruppenID_InUse(pruefdefid, this.warengruppe.ID);

                    if (dt.Rows.Count == 0)
                    {
                        if (MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen86", GlobalDataPruefungen.Host.CultureInfo),
                             GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen82", GlobalDataPruefungen.Host.CultureInfo), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            _pruefdefinition.DeletePruefDefinitionFromWarenGruppen(this.warengruppe.ID, pruefdefid, GlobalDataPruefungen.CurrentUser.ID);

                            this.PlacePruefDefinitionen(warengruppe);
                            warengruppe.ChangePruefdefinitionZuordnung();
                        }
                    }
                    else
                    {
                        // A definition that is in use only gets this error message, and no
                        // confirmation is asked.
                        MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen87", GlobalDataPruefungen.Host.CultureInfo),
                            GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen10", GlobalDataPruefungen.Host.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        public void PlacePruefDefinitionen(Warengruppe pWarengruppe)
        {
            // Replaces the current group with the instance held in m_Warengruppen for the same ID,
            // so later calls use that instance.
            warengruppe = m_Warengruppen[pWarengruppe.ID];
            PruefDefinitionenDic = _pruefdefinition.GetDefinitionen(warengruppe.ID);

            // Rows are built only from this trigger collection. A definition gets a row only if it
            // has at least one trigger for this group.
            PruefDefinitionTriggerDictionary coll = _pruefdefinition.GetPruefDefTriggerByWarengruppe(warengruppe.ID);
            _myPruefDef = new Dictionary<int, PruefdefWithTrigger>();
            foreach (PruefdefinitionTrigger pt in coll.Values)
            {
                // The first trigger of a definition creates its entry, and later triggers are
                // added to it. Example: one definition with a ZEITINTERVALL trigger and a FELDWERT
                // trigger gives one entry holding two triggers, which becomes one row.
                if (!_myPruefDef.ContainsKey(pt.PruefDefinition.ID))
                {
                    PruefdefWithTrigger myPruef = new PruefdefWithTrigger(pt.PruefDefinition);
                    myPruef.AddTrigger(pt);
                    _myPruefDef.Add(pt.PruefDefinition.ID, myPruef);
                }
                else
                {
                    PruefdefWithTrigger myPruefdef;

                    if (_myPruefDef.TryGetValue(pt.PruefDefinition.ID, out myPruefdef))
                        myPruefdef.AddTrigger(pt);
                }
            }

            // Clearing discards the old selection together with the items.
            lvPruefungen.Items.Clear();

            foreach (KeyValuePair<int, PruefdefWithTrigger> pdv in _myPruefDef)
            {
                ElnoNoListViewItem item = new ElnoNoListViewItem((pdv.Value.Pruefdefinition).Beschreibung);    

                item.SubItems.Add(pdv.Value.Pruefdefinition.Norm);
                // Empty validity dates give empty cells. Set dates are shown as short dates in the
                // current culture.
                if ((pdv.Value.Pruefdefinition).GueltigVon != null)
                    item.SubItems.Add((Convert.ToDateTime((pdv.Value.Pruefdefinition).GueltigVon)).ToShortDateString());
                else
                    item.SubItems.Add(string.Empty);
                if ((pdv.Value.Pruefdefinition).GueltigBis != null)
                    item.SubItems.Add((Convert.ToDateTime((pdv.Value.Pruefdefinition).GueltigBis)).ToShortDateString());
                else
                    item.SubItems.Add(string.Empty);

                // Either trigger may be missing. In that case the matching columns are still
                // filled with empty cells so that later cells keep their column positions.
                PruefdefinitionTrigger zeitTrigger = pdv.Value.GetTrigger("ZEITINTERVALL");
                PruefdefinitionTrigger feldwertTrigger = pdv.Value.GetTrigger("FELDWERT");

                // Zeitabhängige Trigger
                #region ZeitabhängigerTrigger
                if (zeitTrigger != null)
                {
                    //DI
                    if (!string.IsNullOrEmpty(zeitTrigger.WertIntervall))
                    {
                        IntervalKey key;
                        int i = 0;
                        // Parses the stored ISO 8601 interval into a count and an IntervalKey. The
                        // cell shows the count, a space and the enum member's name, so count 6
                        // with a key named K appears as "6 K".
                        i = DateBuilderISO8601.GetIntervallUndWert(zeitTrigger.WertIntervall, out key);
                        // Bisque marks the two time-trigger columns, and Beige marks the three
                        // value-trigger columns.
                        item.SubItems.Add(i.ToString() + " " + Enum.GetName(typeof(IntervalKey), key), Color.Black, Color.Bisque, _itemFont);

                    }
                    else
                        item.SubItems.Add(string.Empty, Color.Black, Color.Bisque, _itemFont);
                    //WarnDI
                    if (!string.IsNullOrEmpty(zeitTrigger.WarnIntervall))
                    {
                        IntervalKey key;
                        int i = 0;
                        i = DateBuilderISO8601.GetIntervallUndWert(zeitTrigger.WarnIntervall, out key);
                        item.SubItems.Add(i.ToString() + " " + Enum.GetName(typeof(IntervalKey), key), Color.Black, Color.Bisque, _itemFont);
                    }
                    else
                        item.SubItems.Add(string.Empty, Color.Black, Color.Bisque, _itemFont);
                }
                else
                {
                    // Two empty cells stand in for the time interval and the warning interval when
                    // there is no time trigger.
                    item.SubItems.Add(string.Empty, Color.Black, Color.Bisque, _itemFont);
                    item.SubItems.Add(string.Empty, Color.Black, Color.Bisque, _itemFont);
                }


                #endregion ZeitabhängigerTrigger

                // Wert Trigger
                #region WertTrigger
                if (feldwertTrigger != null)
                {
                    //AnfangsWert
                    if (!string.IsNullOrEmpty(feldwertTrigger.WertAnfang))
                        item.SubItems.Add(feldwertTrigger.WertAnfang, Color.Black, Color.Beige, _itemFont);
                    else
                        item.SubItems.Add(string.Empty, Color.Black, Color.Beige, _itemFont);

                    //W
                    if (!string.IsNullOrEmpty(feldwertTrigger.WertIntervall))
                        item.SubItems.Add(feldwertTrigger.WertIntervall, Color.Black, Color.Beige, _itemFont);
                    else
                        item.SubItems.Add(string.Empty, Color.Black, Color.Beige, _itemFont);
                    //WarnW
                    if (!string.IsNullOrEmpty(feldwertTrigger.WarnIntervall))
                        item.SubItems.Add(feldwertTrigger.WarnIntervall, Color.Black, Color.Beige, _itemFont);
                    else
                        item.SubItems.Add(string.Empty, Color.Black, Color.Beige, _itemFont);
                }
                else
                {
                    // Three empty cells keep the Aktiv and Statusauswirkung cells under their own
                    // columns.
                    item.SubItems.Add(string.Empty, Color.Black, Color.Beige, _itemFont);
                    item.SubItems.Add(string.Empty, Color.Black, Color.Beige, _itemFont);
                    item.SubItems.Add(string.Empty, Color.Black, Color.Beige, _itemFont);
                }

                #endregion WertTrigger

                // The active flag and the status effect are read from the database separately,
                // once for each row.
                if (_pruefdefinition.GetAktivStatus(warengruppe.ID, pdv.Value.Pruefdefinition.ID))
                    item.SubItems.Add(new ElnoNoBoolListViewSubItem(true));
                else
                    item.SubItems.Add(new ElnoNoBoolListViewSubItem(false));

                if (_pruefdefinition.GetStatusAuswirkung(warengruppe.ID, (pdv.Value.Pruefdefinition).ID))
                    item.SubItems.Add(new ElnoNoBoolListViewSubItem(true));
                else
                    item.SubItems.Add(new ElnoNoBoolListViewSubItem(false));

                // The Tag carries the definition that the selection helpers and the double-click
                // handler read back.
                item.Tag = pdv.Value.Pruefdefinition;
                lvPruefungen.Items.Add(item);
            }

            // Brings PruefdefSelected back in line with the rebuilt list, which raises the change
            // event.
            if (lvPruefungen.SelectedItems.Count == 0)
            {
                PruefdefSelected = false;
            }
            else
            {
                PruefdefSelected = true;
            }

            tslblWarengruppenName.Text = warengruppe.Bezeichnung;
        }

        /// <summary>
        /// Finds the column under the cursor and either stores a toggled flag or opens the edit
        /// dialog for the clicked definition.
        /// </summary>
        private void lvPruefungen_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            int i = 0;
            ListViewItem.ListViewSubItem lvsi = null;
            if (lvPruefungen.SelectedItems.Count > 0)
            {

                ElnoNoListViewItem selectedItem = lvPruefungen.GetItemAt(e.X, e.Y) as ElnoNoListViewItem;
                if (selectedItem == null)
                    return;

                // Column hit test: starting at the item's left edge, column widths are added until
                // the sum passes the click X. Example: left edge 0, widths 150 and 100, click at X
                // 200. After column 0 the sum is 150, after column 1 it is 250, which is greater
                // than 200, so i is 1 and the cell is Norm.
                int x = selectedItem.Bounds.Left;

                for (i = 0; i < lvPruefungen.Columns.Count; i++)
                {
                    x = x + lvPruefungen.Columns[i].Width;
                    if (x > e.X)
                    {
                        x = x - lvPruefungen.Columns[i].Width;
                        lvsi = selectedItem.SubItems[i];
                        break;
                    }
                }
                ElnoNoColumnHeader seChild = (ElnoNoColumnHeader)lvPruefungen.Columns[i];
                PruefDefinition pd = (PruefDefinition)lvPruefungen.SelectedItems[0].Tag;

                if (pd != null)
                {
                    int pruefDefID = pd.ID;

                    // This is an exact type comparison, so a subclass of ElnoNoBoolColumnHeader
                    // would take the edit-dialog branch instead.
                    if (seChild.GetType() == typeof(ElnoNoBoolColumnHeader))
                    {
                        // Writes the cell's current bool for this definition in this group. The
                        // list is then rebuilt from the database, so the flag shown is the stored
                        // one.
                        if (seChild.Name == "Aktiv")
                        {
                            ElnoNoBoolListViewSubItem hudblvsi = (ElnoNoBoolListViewSubItem)lvsi;
                            if (hudblvsi != null)
                            {
                                bool aktiv = hudblvsi.BoolValue;
                                _pruefdefinition.ActivatePruefDefinition(pruefDefID, warengruppe.ID, aktiv);
                            }
                            // Refreshes the shared definition cache before the list is rebuilt.
                            GlobalDataPruefungen.PruefDefinitionen.Refresh(false);
                            this.PlacePruefDefinitionen(warengruppe);
                        }
                        else if (seChild.Name == "Statusauswirkung")
                        {
                            ElnoNoBoolListViewSubItem hudblvsi = (ElnoNoBoolListViewSubItem)lvsi;
                            if (hudblvsi != null)
                            {
                                bool newstatus = hudblvsi.BoolValue;
                                _pruefdefinition.UpdateStatusAuswirkung(warengruppe.ID,pd.ID, newstatus);
                            }
                            GlobalDataPruefungen.PruefDefinitionen.Refresh(false);
                            this.PlacePruefDefinitionen(warengruppe);
                        }

                        else if (seChild.Name == "Einmalig")
                        {
                            ElnoNoBoolListViewSubItem hudblvsi = (ElnoNoBoolListViewSubItem)lvsi;
                            if (hudblvsi != null)
                            {
                                bool einmalig = hudblvsi.BoolValue;
                                // The Einmalig flag is stored by definition ID alone, without the
                                // group ID.
                                _pruefdefinition.UpdateTriggerEinmalig(pd.ID, einmalig);
                                                            
                            }
                            GlobalDataPruefungen.PruefDefinitionen.Refresh(false);
                            this.PlacePruefDefinitionen(warengruppe);
                        }
                    }
                    else
                    {
                        // Any column other than the bool columns opens the change dialog. The
                        // definition must have an entry in _myPruefDef, and either of its two
                        // triggers may be null.
                        PruefDefinition selPruef = (PruefDefinition)lvPruefungen.SelectedItems[0].Tag;
                        if (selPruef != null)
                        {
                            PruefdefWithTrigger selTrigger;
                            if (_myPruefDef.TryGetValue(selPruef.ID, out selTrigger))
                            {
                                PruefdefinitionTrigger DI = selTrigger.GetTrigger("ZEITINTERVALL");
                                PruefdefinitionTrigger W = selTrigger.GetTrigger("FELDWERT");

                                // The warning interval, status effect and active flag are read
                                // fresh from the database for the dialog, not taken from the row's
                                // cells.
                                int WarnIntervall = _pruefdefinition.GetWarnIntervall(warengruppe.ID, selPruef.ID);
                                bool statusAuswirkung = _pruefdefinition.GetStatusAuswirkung(warengruppe.ID, selPruef.ID);
                                bool aktiv = _pruefdefinition.GetAktivStatus(warengruppe.ID, selPruef.ID);

                                PruefDefinitionAendern pdAendern = new PruefDefinitionAendern(warengruppe.ID, DI, W, WarnIntervall, statusAuswirkung, aktiv);
                                if (pdAendern.ShowDialog().Equals(DialogResult.OK))
                                {
                                    this.PlacePruefDefinitionen(warengruppe);
                                }
                            }
                        }
                    }

                    // Reports the definition as changed with "U" after every double-click on a
                    // definition, whether or not the dialog was confirmed.
                    if (_contentManager != null)
                        _contentManager.BuinessObjectChanged(this, pd, "U");

                }
            }
        }
        #endregion Private Methods

        #region Designer

        /// <summary>
        /// Standard designer disposal of the components container before the base control is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated setup. Position and size come from the resource file. The order of
        /// Controls.Add determines docking, with the tool strip at the top, then the definition
        /// list, the splitter and the steps list. Both list event handlers are wired here.
        /// lvPruefungen is owner-drawn, and lvPruefschritte allows only single selection.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WarengruppenVerwaltungPruefungen));
            this.lvPruefschritte = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.lvPruefungen = new ElnoNoListView();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.toolStripPruefungen = new ToolStrip();
            this.tslblWarengruppenName = new ToolStripLabel();
            this.toolStripPruefungen.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvPruefschritte
            // 
            this.lvPruefschritte.BackColor = SystemColors.Window;
            this.lvPruefschritte.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader3,
            this.columnHeader2});
            resources.ApplyResources(this.lvPruefschritte, "lvPruefschritte");
            this.lvPruefschritte.FullRowSelect = true;
            this.lvPruefschritte.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.lvPruefschritte.HideSelection = false;
            this.lvPruefschritte.MultiSelect = false;
            this.lvPruefschritte.Name = "lvPruefschritte";
            this.lvPruefschritte.UseCompatibleStateImageBehavior = false;
            this.lvPruefschritte.View = View.Details;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // lvPruefungen
            // 
            resources.ApplyResources(this.lvPruefungen, "lvPruefungen");
            this.lvPruefungen.FullRowSelect = true;
            this.lvPruefungen.Name = "lvPruefungen";
            this.lvPruefungen.OwnerDraw = true;
            this.lvPruefungen.UseCompatibleStateImageBehavior = false;
            this.lvPruefungen.View = View.Details;
            this.lvPruefungen.MouseDoubleClick += new MouseEventHandler(this.lvPruefungen_MouseDoubleClick);
            this.lvPruefungen.SelectedIndexChanged += new EventHandler(this.lvPruefungen_SelectedIndexChanged);
            // 
            // splitter1
            // 
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // toolStripPruefungen
            // 
            this.toolStripPruefungen.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStripPruefungen.Items.AddRange(new ToolStripItem[] {
            this.tslblWarengruppenName});
            resources.ApplyResources(this.toolStripPruefungen, "toolStripPruefungen");
            this.toolStripPruefungen.Name = "toolStripPruefungen";
            // 
            // tslblWarengruppenName
            // 
            this.tslblWarengruppenName.Name = "tslblWarengruppenName";
            resources.ApplyResources(this.tslblWarengruppenName, "tslblWarengruppenName");
            // 
            // WarengruppenVerwaltungPruefungen
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lvPruefschritte);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.lvPruefungen);
            this.Controls.Add(this.toolStripPruefungen);
            this.Name = "WarengruppenVerwaltungPruefungen";
            this.toolStripPruefungen.ResumeLayout(false);
            this.toolStripPruefungen.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Designer
    }
}
