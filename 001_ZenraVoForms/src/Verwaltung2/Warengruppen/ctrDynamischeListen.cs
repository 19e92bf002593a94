/*
 * Shows the dynamic lists assigned to one Warengruppe and lets the user delete, add and reorder
 * them, writing each change through GlobalData.DB and then reloading the view. placeMasken has to
 * run first: it stores the group and fills the list view, each item carrying its DataRow in Tag,
 * from which the other methods read ID and Reihenfolge. Order lives in the Reihenfolge column;
 * deleting, drag-and-drop and the two toolbar buttons rewrite those numbers, and
 * NeuordnungReihenfolge renumbers every entry from 1 when a step finds the order inconsistent.
 * Selection state is reported outward through DynListenSelected and its OnDynListenSelectedChanged
 * event.
 */
using ZenraVo.DAL;
using GarbeRa;
using HuDIvRessourceManager.Contract;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ZenraVo.Forms.Verwaltung2.Warengruppen
{
    public partial class ctrDynamischeListen : System.Windows.Forms.UserControl
    {
        public delegate void OnDynListenSelectedChangedDelegate(object sender, EventArgs e);

        // private
        private Boolean dynListenSelected = false;
        /// <summary>
        /// ID of the placed group, 0 after ClearMasken or before placeMasken.
        /// </summary>
        private int wgID = 0;
        /// <summary>
        /// ID of the most recently selected entry, written by the selection handler.
        /// </summary>
        private int DynListenID = 0;

        /// <summary>
        /// Group passed to placeMasken; the reorder, add and reload paths dereference it, so they
        /// depend on placeMasken having run.
        /// </summary>
        private ZenraVo.BLL.Warengruppe warengruppe = null;
        /// <summary>
        /// Item currently highlighted during a drag, kept so its colour can be reset when the
        /// cursor moves to another item or off all items.
        /// </summary>
        private ListViewItem oldDynListen = null;
        /// <summary>
        /// Item picked up in ItemDrag; DragDrop reads it from here, not from the drag data.
        /// </summary>
        private ListViewItem draggedDynListen = null;

        public ctrDynamischeListen()
        {
            InitializeComponent();
        }

        // Property mit Event.
        public event OnDynListenSelectedChangedDelegate OnDynListenSelectedChanged;
        /// <summary>
        /// Setting this raises OnDynListenSelectedChanged on every assignment, even when the value
        /// does not change.
        /// </summary>
        public Boolean DynListenSelected
        {
            set
            {
                this.dynListenSelected = value;

                // Event auslösen.
                if (OnDynListenSelectedChanged != null)
                    OnDynListenSelectedChanged(this, new EventArgs());
            }
            get
            {
                return this.dynListenSelected;
            }
        }

        private List<ZenraVo.BLL.Warengruppe> mSelectedWarengruppe = null;

        public List<ZenraVo.BLL.Warengruppe> SelectedWarengruppe
        {
            get { return mSelectedWarengruppe; }
            set { mSelectedWarengruppe = value; }
        }

        /// <summary>
        /// Returns the control to its empty state; dynListenSelected is written directly here, so
        /// no selection event is raised.
        /// </summary>
        public void ClearMasken()
        {
            this.lvDynamischeListen.LargeImageList = null;
            lvDynamischeListen.Items.Clear();
            this.wgID = 0;
            this.warengruppe = null;
            this.dynListenSelected = false;
            DynListenID = 0;
            this.tslblWarengruppenName.Text = "";
        }

        /// <summary>
        /// Rebuilds the whole list from the database in stored order, so callers use it as the
        /// refresh after any change.
        /// </summary>
        public void placeMasken(ZenraVo.BLL.Warengruppe pWarengruppe)
        {
            this.wgID = pWarengruppe.ID;
            this.warengruppe = pWarengruppe;

            // A single 60x60 image; every item uses index 0, which shows in the large-icon view.
            ImageList iml = new ImageList();
            iml.ColorDepth = ColorDepth.Depth32Bit;
            iml.ImageSize = new Size(60, 60);

            iml.Images.Add(ZenraVo.Properties.Resources.GlobalAnsicht);
            lvDynamischeListen.LargeImageList = iml;

            DataTable dTableAbr = GlobalData.DB.getDynListen_Warengruppen_ByWarengruppenID(warengruppe.ID);
            lvDynamischeListen.Items.Clear();
            foreach (DataRow dr in dTableAbr.Rows)
            {
                // The text prefixes the position, e.g. Reihenfolge 3 and Bezeichnung "Preise"
                // gives "3) Preise".
                ListViewItem lvi = new ListViewItem(dr["Reihenfolge"] + ") " + dr["Bezeichnung"].ToString(), 0);
                // The whole row is kept so later handlers can read both ID and Reihenfolge without
                // another query.
                lvi.Tag = dr;
                lvDynamischeListen.Items.Add(lvi);
            }
            // An empty group reports "nothing selected" through the property so listeners are
            // told.
            if (dTableAbr.Rows.Count == 0)
            {
                DynListenSelected = false;
            }

            this.tslblWarengruppenName.Text = warengruppe.Bezeichnung;
        }

        /// <summary>
        /// Any selection marks the state as selected and remembers the ID of the first selected
        /// item; losing the selection raises the event with false.
        /// </summary>
        private void lvDynamischeListen_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvDynamischeListen.SelectedIndices.Count > 0)
            {
                this.DynListenSelected = true;
                DataRow dr = (DataRow)lvDynamischeListen.SelectedItems[0].Tag;
                DynListenID = Convert.ToInt32(dr["ID"].ToString());
            }
            else
                this.DynListenSelected = false;
        }

        /// <summary>
        /// Besides returning the count, this resets DynListenSelected, and so raises the event,
        /// when nothing is selected.
        /// </summary>
        public int getCountOnSelectedMasken()
        {
            if (lvDynamischeListen.SelectedItems.Count == 0)
            {
                this.DynListenSelected = false;
            }
            return lvDynamischeListen.SelectedItems.Count;
        }

        /// <summary>
        /// Returns -1 when no item is selected, so callers can tell that case from a real ID.
        /// </summary>
        public int getSelectedMaskenID()
        {
            if (lvDynamischeListen.SelectedIndices.Count > 0)
            {
                ListViewItem itm = lvDynamischeListen.SelectedItems[0];
                DataRow dr = (DataRow)itm.Tag;
                int MaskenID = Convert.ToInt32(dr["ID"]);
                return MaskenID;
            }
            else
                return -1;
        }

        /// <summary>
        /// Returns the group ID as text, "0" when no group is placed.
        /// </summary>
        public string getSelectedWarengruppenID()
        {
            if (!wgID.ToString().Equals(""))
            {
                return wgID.ToString();
            }
            else
            {
                return null;
            }
        }

        public void clearAllItems()
        {
            this.lvDynamischeListen.Items.Clear();
        }

        /// <summary>
        /// Deletes the selected entries only after the user confirms with Yes; the remaining
        /// entries are then renumbered so their positions run 1..n without gaps.
        /// </summary>
        public void DyListenLoeschen()
        {
            if (this.getCountOnSelectedMasken() > 0)
            {
                if (MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen508", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen509", GlobalData.CultureInfo),
                   MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    foreach (ListViewItem itm in lvDynamischeListen.SelectedItems)
                    {
                        DataRow dr = (DataRow)itm.Tag;
                        int MaskenID = Convert.ToInt32(dr["ID"]);
                        GlobalData.DB.deleteDynListenFromWarengruppe(wgID, MaskenID);
                    }
                    // After the deletes, the remaining rows are read again and given 1, 2, 3… in
                    // the order returned, e.g. positions 1, 3, 4 become 1, 2, 3.
                    DataTable dtListen = GlobalData.DB.getDynListen_Warengruppen_ByWarengruppenID(wgID);
                    int nr = 1;
                    if (dtListen.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtListen.Rows)
                        {
                            GlobalData.DB.alterReihenfolgeOnWarengruppen_DynListen(wgID, Convert.ToInt32(dr["ID"]), nr);
                            nr++;
                        }
                    }
                    // The listeners are notified explicitly after reloading, because the selection
                    // no longer exists.
                    this.placeMasken(warengruppe);
                    if (OnDynListenSelectedChanged != null)
                        OnDynListenSelectedChanged(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Does nothing until a group is placed; the dialog opens only if the group has lists left
        /// to add, otherwise a message is shown.
        /// </summary>
        public void DynListenHinzufuegen()
        {
            if (this.warengruppe != null)
            {
                DataTable dTableVerfuegbareDynListen = GlobalData.DB.getExtraDynListenByWarengruppenID(warengruppe.ID);
                if (dTableVerfuegbareDynListen.Rows.Count > 0)
                {
                    // The dialog is modal, so the reload below runs only after it closes, whether
                    // or not anything was added.
                    DynamischeListenHinfuegen frm = new DynamischeListenHinfuegen(this.wgID);
                    frm.ShowDialog();
                    this.placeMasken(warengruppe);
                }
                else
                {
                    MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen510", GlobalData.CultureInfo));
                }
            }
        }

        #region DragAndDrop Maskenreihenfolge

        /// <summary>
        /// The dragged item is stored before the modal DoDragDrop call, which returns only when the
        /// drop finishes.
        /// </summary>
        private void lvDynamischeListen_ItemDrag(object sender, ItemDragEventArgs e)
        {
            lvDynamischeListen.AllowDrop = true;
            draggedDynListen = (ListViewItem)e.Item;
            DoDragDrop(e.Item, DragDropEffects.Move);
        }

        private void lvDynamischeListen_DragLeave(object sender, EventArgs e)
        {
            if (oldDynListen != null)
                oldDynListen.BackColor = Color.Blue;
        }

        /// <summary>
        /// Highlights the item under the cursor and restores the list colour on the previous one;
        /// over empty space the drop is refused.
        /// </summary>
        private void lvDynamischeListen_DragOver(object sender, DragEventArgs e)
        {
            // Drag coordinates come in screen space and must be converted to client space before
            // hit-testing.
            Point point = ((ListView)sender).PointToClient(new Point(e.X, e.Y));
            ListViewItem currentItem = ((ListView)sender).GetItemAt(point.X, point.Y);
            if (currentItem != null)
            {
                currentItem.BackColor = GlobalData.ColorSelection_1;
                e.Effect = DragDropEffects.Move;
                if (oldDynListen != null && oldDynListen != currentItem)
                {
                    oldDynListen.BackColor = lvDynamischeListen.BackColor;
                }
                oldDynListen = currentItem;
            }
            else
            {
                e.Effect = DragDropEffects.None;
                if (oldDynListen != null)
                {
                    oldDynListen.BackColor = lvDynamischeListen.BackColor;
                }
            }
        }

        /// <summary>
        /// Moves the dragged entry to the position of the entry it is dropped on and shifts the
        /// entries in between by one place.
        /// </summary>
        private void lvDynamischeListen_DragDrop(object sender, DragEventArgs e)
        {
            DataAccessParameterCollection dpc = new DataAccessParameterCollection();

            ListViewItem startItem, endItem;
            Boolean changeReihenfolge = true;

            Point point = ((ListView)sender).PointToClient(new Point((int)e.X, (int)e.Y));
            // Hit-test at the drop point, in client coordinates as in DragOver.
            endItem = ((ListView)sender).GetItemAt(point.X, point.Y); // Element an dem die Maus steht.
            startItem = draggedDynListen;// das gezogene Element
            // Dropping an item on itself leaves the order unchanged.
            if (endItem.Equals(startItem))
            {
                changeReihenfolge = false;
            }

            if (changeReihenfolge)
            {
                // Both positions come from the DataRows stored in Tag by the last placeMasken, not
                // from a fresh query.
                int startReihenfolge = Convert.ToInt32(((DataRow)startItem.Tag)["Reihenfolge"].ToString());
                int endReihenfolge = Convert.ToInt32(((DataRow)endItem.Tag)["Reihenfolge"].ToString());
                // Moving down, e.g. from 2 to 5: rows 3..5 are read, the dragged entry gets 5, and
                // those rows each move up one to 2..4.
                if (startReihenfolge < endReihenfolge)
                {
                    // The rows are read before the dragged entry is updated, so its own row, still
                    // at the start position, falls outside the range.
                    string sql = "Select * from TBL_WARENGRUPPEN_DYNLISTEN where WarengruppenID = " +
                    warengruppe.ID + " AND Reihenfolge > " + startReihenfolge + " AND Reihenfolge <= " + endReihenfolge + " order by Reihenfolge";

                    DataTable dTable = GlobalData.DB.DAL.getDataTable(sql, dpc);

                    GlobalData.DB.alterReihenfolgeOnWarengruppen_DynListen(warengruppe.ID, Convert.ToInt32(((DataRow)startItem.Tag)["ID"].ToString()), endReihenfolge);

                    foreach (DataRow row in dTable.Rows)
                    {
                        int alteReihenfolge = Convert.ToInt32(row["Reihenfolge"].ToString());
                        int neueReihenfolge = alteReihenfolge - 1;
                        // The query returns raw table rows, whose list key column is DynlistenID
                        // rather than the ID used in the rows from placeMasken.
                        GlobalData.DB.alterReihenfolgeOnWarengruppen_DynListen(warengruppe.ID, Convert.ToInt32(row["DynlistenID"].ToString()), neueReihenfolge);
                    }
                }
                else if (startReihenfolge > endReihenfolge)
                {

                    string sql = "Select * from TBL_WARENGRUPPEN_DYNLISTEN where WarengruppenID = " +
                   warengruppe.ID + " AND Reihenfolge < " + startReihenfolge + " AND Reihenfolge >= " + endReihenfolge + " order by Reihenfolge";

                    DataTable dTable = GlobalData.DB.DAL.getDataTable(sql, dpc);

                    GlobalData.DB.alterReihenfolgeOnWarengruppen_DynListen(warengruppe.ID, Convert.ToInt32(((DataRow)startItem.Tag)["ID"].ToString()), endReihenfolge);

                    foreach (DataRow row in dTable.Rows)
                    {
                        int alteReihenfolge = Convert.ToInt32(row["Reihenfolge"].ToString());
                        int neueReihenfolge = alteReihenfolge + 1;
                        GlobalData.DB.alterReihenfolgeOnWarengruppen_DynListen(warengruppe.ID, Convert.ToInt32(row["DynlistenID"].ToString()), neueReihenfolge);
                    }
                }
                else if (startReihenfolge == endReihenfolge)
                {
                    // Two different entries with the same position mean the numbering is
                    // inconsistent, so everything is renumbered instead of moved.
                    this.NeuordnungReihenfolge();
                }
                this.placeMasken(warengruppe);
            }
            // The drop target loses the highlight set in DragOver.
            endItem.BackColor = Color.White;
        }

        /// <summary>
        /// Any drag entering the list is accepted as a move; DragOver then narrows this to
        /// positions over an item.
        /// </summary>
        private void lvMasken_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Moves the selected entry one place earlier by swapping positions with the entry that the
        /// database returns as lower.
        /// </summary>
        private void tsbtnZck_Click(object sender, EventArgs e)
        {
            if (lvDynamischeListen.SelectedItems.Count > 0)
            {
                try
                {
                    DataRow dr = (DataRow)lvDynamischeListen.SelectedItems[0].Tag;
                    int reihenfolge = Convert.ToInt32(dr["Reihenfolge"]);
                    // Position 1 is already first, so nothing happens.
                    if (reihenfolge > 1)
                    {
                        DataRow drVorher = GlobalData.DB.getNiedrigereReihenfolgeOnDynListen_Warengruppen(warengruppe.ID, reihenfolge);

                        if (drVorher != null)
                        {
                            int reihenfolgeNeu = Convert.ToInt32(drVorher["Reihenfolge"]);
                            int reihenfolgeVorher = reihenfolgeNeu;

                            // Swap, e.g. selected at 3 and previous at 2: the selected entry gets
                            // 2 and the other gets 3.
                            GlobalData.DB.alterReihenfolgeOnWarengruppen_DynListen(warengruppe.ID, Convert.ToInt32(dr["ID"]), reihenfolgeVorher);
                            GlobalData.DB.alterReihenfolgeOnWarengruppen_DynListen(warengruppe.ID, Convert.ToInt32(drVorher["DynlistenID"]), reihenfolge);

                            this.placeMasken(warengruppe);

                            // Nach dem die Reihenfolge neu geladen wurde, muss der Eintrag Selektiert werden.
                            foreach (ListViewItem itmLV in lvDynamischeListen.Items)
                            {
                                // The reload replaced every item, so the moved entry is found
                                // again by its ID and selected and focused.
                                DataRow drLv = itmLV.Tag as DataRow;
                                if (drLv != null)
                                {
                                    if (Convert.ToInt32(drLv["ID"]).Equals(Convert.ToInt32(dr["ID"])))
                                    {
                                        itmLV.Selected = true;
                                        itmLV.Focused = true;
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With no lower entry despite a position above 1, the numbering has a
                            // gap, so it is rebuilt from 1.
                            NeuordnungReihenfolge();
                            this.placeMasken(warengruppe);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure is reported through the GarbeRa handler, and the order is then
                    // renumbered to leave a consistent state.
                    GarbeRa.GarbeRa huDExp = new GarbeRa.GarbeRa(
                        GlobalData.ResourceManager.GetString("Autogen447", GlobalData.CultureInfo) + ex.Message,
                        GarbeRaLevel.ForegroundException, ex);
                    GarbeRa.GarbeRaHandler hudEH = new GarbeRaHandler();
                    hudEH.Handle(huDExp);
                    NeuordnungReihenfolge();
                }
            }
        }

        /// <summary>
        /// Mirror of the back button: swaps the selected entry with the next higher one, but only
        /// while it is below the current maximum position.
        /// </summary>
        private void tsbtnVor_Click(object sender, EventArgs e)
        {
            if (lvDynamischeListen.SelectedItems.Count > 0)
            {
                try
                {
                    DataRow dr = (DataRow)lvDynamischeListen.SelectedItems[0].Tag;
                    int reihenfolge = Convert.ToInt32(dr["Reihenfolge"]);
                    int reihenfolgeMax = GlobalData.DB.gethoechsteReihenfolgeOnWarengruppenDynamisscheListen(warengruppe.ID);

                    // The last entry, whose position equals the maximum, cannot move further.
                    if (reihenfolge < reihenfolgeMax)
                    {
                        DataRow drNacher = GlobalData.DB.getHoehereReihenfolgeOnDyListen_Warengruppen(warengruppe.ID, reihenfolge);

                        if (drNacher != null)
                        {
                            int reihenfolgeNeu = Convert.ToInt32(drNacher["Reihenfolge"]);
                            int reihenfolgeVorher = reihenfolgeNeu;

                            // Swap, e.g. selected at 2 and next at 3: the selected entry gets 3
                            // and the other gets 2.
                            GlobalData.DB.alterReihenfolgeOnWarengruppen_DynListen(warengruppe.ID, Convert.ToInt32(dr["ID"]), reihenfolgeVorher);
                            GlobalData.DB.alterReihenfolgeOnWarengruppen_DynListen(warengruppe.ID, Convert.ToInt32(drNacher["DynlistenID"]), reihenfolge);

                            this.placeMasken(warengruppe);

                            // Nach dem die Reihenfolge neu geladen wurde, muss der Eintrag Selektiert werden.
                            foreach (ListViewItem itmLV in lvDynamischeListen.Items)
                            {
                                DataRow drLv = itmLV.Tag as DataRow;
                                if (drLv != null)
                                {
                                    if (Convert.ToInt32(drLv["ID"]).Equals(Convert.ToInt32(dr["ID"])))
                                    {
                                        itmLV.Selected = true;
                                        itmLV.Focused = true;
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // NeuordnungReihenfolge also reloads the list, so no separate
                            // placeMasken call is needed here.
                            NeuordnungReihenfolge();
                        }
                    }
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa huDExp = new GarbeRa.GarbeRa(
                        GlobalData.ResourceManager.GetString("Autogen447", GlobalData.CultureInfo) + ex.Message,
                        GarbeRaLevel.ForegroundException, ex);
                    GarbeRa.GarbeRaHandler hudEH = new GarbeRaHandler();
                    hudEH.Handle(huDExp);
                    NeuordnungReihenfolge();
                }
            }
        }

        /// <summary>
        /// Wenn fehler bei der reihenfolge entstehen wird hier die Reihenfolge neu zusammengestellt.
        /// </summary>
        private void NeuordnungReihenfolge()
        {
            DataTable dtableItems = GlobalData.DB.getDynListen_Warengruppen_ByWarengruppenID(wgID);
            // Positions are reassigned 1, 2, 3… in the order the rows come back, which closes gaps
            // and splits duplicate numbers.
            int reihenfolge = 1;
            foreach (DataRow dr in dtableItems.Rows)
            {
                int MaskenID = Convert.ToInt32(dr["ID"].ToString());
                GlobalData.DB.alterReihenfolgeOnWarengruppen_DynListen(warengruppe.ID, MaskenID, reihenfolge);
                reihenfolge += 1;
            }
            this.placeMasken(warengruppe);
        }

        #endregion DragAndDrop Maskenreihenfolge
    }
}
