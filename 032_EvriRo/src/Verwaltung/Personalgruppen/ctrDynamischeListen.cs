/*
 * Shows the dynamic lists assigned to one personnel group and lets the user remove assignments,
 * add more through the DynamischeListenHinfuegen dialog, and reorder them by drag and drop or with
 * the < and > buttons. placeMasken sets the shared pgID and personalgruppe and reloads the
 * ListView from GlobalData.personalDB. Every changing action writes to the database first and then
 * calls placeMasken to redraw. Each item's Tag holds its DataRow, from which ID, Bezeichnung and
 * Reihenfolge are read. Selection changes go through DynListenSelected, which raises
 * OnDynListenSelectedChanged. The reorder, add and delete actions rely on placeMasken having set
 * personalgruppe and pgID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.BLL;
using EvriRo.Properties;
using System.Linq;
using ZenraVo.DAL;
using WeifenLuo.WinFormsUI.Docking;

namespace EvriRo.Verwaltung.Personalgruppen
{
    public class ctrDynamischeListen : UserControl
    {
        /// <summary>
        /// Group ID set by placeMasken and used when deleting, adding and reloading. ClearMasken
        /// puts it back to 0.
        /// </summary>
        private int pgID               = 0;
        /// <summary>
        /// ID of the first selected item, set by the selection handler.
        /// </summary>
        private int DynListenID        = 0;

        public delegate void OnDynListenSelectedChangedDelegate(object sender, EventArgs e);
        public event OnDynListenSelectedChangedDelegate OnDynListenSelectedChanged;

        private ZenraVo.BLL.PersonalDB db;
        private Personalgruppe personalgruppe         = null;


        /// <summary>
        /// Item last highlighted during a drag. DragOver resets its colour once the pointer moves
        /// to another item or off all items.
        /// </summary>
        private ListViewItem oldDynListen       = null;
        /// <summary>
        /// Item whose drag started in ItemDrag. DragDrop takes it as the source of the move.
        /// </summary>
        private ListViewItem draggedDynListen   = null;

        private System.Windows.Forms.ListView lvDynamischeListen;
        public System.Windows.Forms.ToolStrip toolStripMasken;
        private System.Windows.Forms.ToolStripLabel tslblWarengruppenName;
        public System.Windows.Forms.ToolStrip tsp;
        private System.Windows.Forms.ToolStripButton tsbtnZck;
        private System.Windows.Forms.ToolStripButton tsbtnVor;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.SplitContainer splitContainer1;

        /// <summary>
        /// Backing field. ClearMasken writes it directly, so clearing raises no event.
        /// </summary>
        private Boolean dynListenSelected                 = false;
        private List<Personalgruppe> mSelectedPersonalgruppe = null;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The setter raises OnDynListenSelectedChanged on every assignment, even when the value
        /// does not change.
        /// </summary>
        public Boolean DynListenSelected
        {
            get { return dynListenSelected; }
            set
            {
                dynListenSelected = value;
                if (OnDynListenSelectedChanged != null) OnDynListenSelectedChanged(this, new EventArgs());
            }
        }

        public List<Personalgruppe> SelectedPersonalgruppe
        {
            get { return mSelectedPersonalgruppe; }
            set { mSelectedPersonalgruppe = value; }
        }

        public ctrDynamischeListen()
        {
            InitializeComponent();
        }

        public void ClearMasken()
        {
            lvDynamischeListen.LargeImageList = null;
            lvDynamischeListen.Items.Clear();


            pgID            = 0;
            personalgruppe  = null;
            dynListenSelected        = false;
            DynListenID     = 0;
            tslblWarengruppenName.Text = "";

        }

        /// <summary>
        /// Stores the group, builds a 60x60 image list with one image at index 0 that every item
        /// uses, and refills the list. Item text is "Reihenfolge) Bezeichnung", for example "3)
        /// Name". pPersonalgruppe is dereferenced for its Bezeichnung at the end, so passing null
        /// throws a NullReferenceException.
        /// </summary>
        public void placeMasken(int pPGID, Personalgruppe pPersonalgruppe)
        {
            pgID = pPGID;
            personalgruppe = pPersonalgruppe;
                ImageList imgl = new ImageList();
                imgl.ColorDepth = ColorDepth.Depth32Bit;
                imgl.ImageSize = new Size(60, 60);
                imgl.Images.Add(Resources.GlobalAnsicht);
                lvDynamischeListen.LargeImageList = imgl;

                DataTable dt = GlobalData.personalDB.getDynListen_Personalgruppen_ByPersonalgruppenID(pgID);
                
                // Clearing before the refill keeps repeated calls from adding the same rows twice.
                lvDynamischeListen.Items.Clear();
                foreach (DataRow dr in dt.Rows)
                {
                    ListViewItem li = new ListViewItem(dr["Reihenfolge"] + ") " + dr["Bezeichnung"].ToString(), 0);

                    li.Tag = dr;
                    lvDynamischeListen.Items.Add(li);
                }
                // With no rows left there can be no selection, so the flag is reset and listeners
                // are notified.
                if (dt.Rows.Count == 0)
                {
                    DynListenSelected = false;
                }
            
            tslblWarengruppenName.Text = personalgruppe.Bezeichnung;
        }

        /// <summary>
        /// MultiSelect is false, so only the first selected item is considered, and its row's ID
        /// becomes DynListenID.
        /// </summary>
        private void lvDynamischeListen_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvDynamischeListen.SelectedIndices.Count > 0)
            {
                DynListenSelected = true;
                DataRow mskDR = (DataRow)lvDynamischeListen.SelectedItems[0].Tag;
                DynListenID = Convert.ToInt32(mskDR["ID"].ToString());
            }
            else DynListenSelected = false;
        }

        /// <summary>
        /// Besides counting, this resets the flag and raises the event when nothing is selected.
        /// </summary>
        public int getCountOnSelectedMasken()
        {
            if (lvDynamischeListen.SelectedItems.Count == 0)
            {
                DynListenSelected = false;
            }
            return lvDynamischeListen.SelectedItems.Count;
        }

        /// <summary>
        /// Returns the ID of the selected row, or -1 when nothing is selected.
        /// </summary>
        public int getSelectedMaskenID()
        {
            if (lvDynamischeListen.SelectedIndices.Count > 0)
            {
                ListViewItem li = lvDynamischeListen.SelectedItems[0];
                DataRow dr = (DataRow)li.Tag;

                int maskenID = Convert.ToInt32(dr["ID"]);

                return maskenID;
            }
            else
                return -1;
        }

        /// <summary>
        /// Returns the Bezeichnung of the selected list row. When nothing is selected, it resets
        /// the flag and returns null.
        /// </summary>
        public String getSelectedPersonalgruppenName()
        {
            if (lvDynamischeListen.SelectedIndices.Count > 0)
            {
                ListViewItem li = lvDynamischeListen.SelectedItems[0];
                DataRow dr = (DataRow)li.Tag;

                String maskenBezeichnung  = dr["Bezeichnung"].ToString();

                return maskenBezeichnung;
            }
            else
            {
                DynListenSelected = false;
                return null;
            }
        }

        /// <summary>
        /// Returns pgID as text, which is "0" after ClearMasken.
        /// </summary>
        public String getSelectedPersonalgruppenID()
        {
            if (!pgID.ToString().Equals(""))
            {
                return pgID.ToString();
            }
            else
            {
                return null;
            }
        }

        public void clearAllItems()
        {
            lvDynamischeListen.Items.Clear();
        }

        /// <summary>
        /// After confirmation, each selected assignment is deleted. The remaining rows are then
        /// renumbered 1..n in the order the query returns them, for example 1,3,4 become 1,2,3
        /// after removing 2. Finally the list is reloaded and listeners are notified.
        /// </summary>
        public void DyListenLoeschen()
        {
            if (getCountOnSelectedMasken() > 0)
            {
                if (MessageBox.Show("Zuweisung entfernen?", "Zuweisung entfernen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    foreach (ListViewItem li in lvDynamischeListen.SelectedItems)
                    {
                        DataRow dr = (DataRow)li.Tag;
                        int maskenID = Convert.ToInt32(dr["ID"]);

                        GlobalData.personalDB.deleteDynListenFromPersonalgruppe(pgID, maskenID);
                    }
                    //Reihenfolge Neu ordnen
                    DataTable dt = GlobalData.personalDB.getDynListen_Personalgruppen_ByPersonalgruppenID(pgID);
                    // The counter starts at 1 so the renumbered sequence begins at 1.
                    int reihenfolge = 1;
                    if (dt.Rows.Count > 0)
                    {
                        foreach (DataRow drMasken in dt.Rows)
                        {
                            GlobalData.personalDB.alterReihenfolgeOnPersonalgruppe_DynListen(pgID, Convert.ToInt32(drMasken["ID"]), reihenfolge);
                            reihenfolge++;
                        }
                    }

                    placeMasken(pgID, personalgruppe);
                    if (OnDynListenSelectedChanged != null) OnDynListenSelectedChanged(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Opens the dialog only when the group still has lists that are not yet assigned.
        /// ShowDialog is modal, so placeMasken runs only after the dialog has closed and its
        /// inserts are done.
        /// </summary>
        public void DynListenHinzufuegen()
        {
            if (personalgruppe != null)
            {
                DataTable dt = GlobalData.personalDB.getExtraDynListenByPersonalgruppenID(personalgruppe.ID);
                if (dt.Rows.Count > 0)
                {
                    DynamischeListenHinfuegen dlfh = new DynamischeListenHinfuegen(pgID);
                    dlfh.ShowDialog();
                    placeMasken(pgID, personalgruppe);
                }
                else
                {
                    MessageBox.Show("Diese Personalgruppe enthält bereits sämtliche Dynamische Listen");
                }
            }
        }

        /// <summary>
        /// AllowDrop is enabled here as well, and the source item is remembered because DragDrop
        /// receives only the drop position. DoDragDrop blocks until the drop or cancel.
        /// </summary>
        private void lvDynamischeListen_ItemDrag(object sender, ItemDragEventArgs e)
        {
            lvDynamischeListen.AllowDrop = true;
            draggedDynListen = (ListViewItem)e.Item;
            DoDragDrop(e.Item, DragDropEffects.Move);
            
        }

        private void lvDynamischeListen_DragLeave(object sender, EventArgs e)
        {
            if (oldDynListen != null) oldDynListen.BackColor = Color.Blue;
        }

        /// <summary>
        /// e.X and e.Y are screen coordinates and are converted to client coordinates before
        /// hit-testing. The item under the cursor is highlighted and the previous one is restored
        /// to the list background.
        /// </summary>
        private void lvDynamischeListen_DragOver(object sender, DragEventArgs e)
        {
            //ControlBackground dieses Tabs umstellen
            Point point = ((ListView)sender).PointToClient(new Point(e.X, e.Y));

            ListViewItem li = ((ListView)sender).GetItemAt(point.X, point.Y);
            //Warengruppen-ListViewItem mit Farbe Selektion markieren

            if (li != null)
            {
                li.BackColor = GlobalData.ColorSelection_1;
                e.Effect = DragDropEffects.Move;

                if (oldDynListen != null && oldDynListen != li)
                {
                    oldDynListen.BackColor = lvDynamischeListen.BackColor;
                }

                oldDynListen = li;
            }
            else
            {
                e.Effect = DragDropEffects.None;
                //LV-Background wieder zurücksetzen
                if (oldDynListen != null)
                {
                    oldDynListen.BackColor = lvDynamischeListen.BackColor;
                }

            }


        }

        /// <summary>
        /// Moves the dragged item to the drop target's Reihenfolge and shifts the items in between
        /// by one. Moving down, say from 2 onto 5, the rows at 3,4,5 become 2,3,4 and the dragged
        /// row becomes 5. Moving up, from 5 onto 2, the rows at 2,3,4 become 3,4,5 and the dragged
        /// row becomes 2. If both items have the same number, the whole group is renumbered.
        /// </summary>
        private void lvDynamischeListen_DragDrop(object sender, DragEventArgs e)
        {
                DataAccessParameterCollection parameters = new DataAccessParameterCollection();

                ListViewItem oldListItem;
                ListViewItem newListItem;
                Boolean execReference = true;
                Point point = ((ListView)sender).PointToClient(new Point(e.X, e.Y));
                
                //Komponente, in die gedropped wird
                newListItem = ((ListView)sender).GetItemAt(point.X, point.Y);
                oldListItem = draggedDynListen;

                // A drop beside all items, or without a drag started in this list, changes
                // nothing.
                if (newListItem == null || oldListItem == null)
                {
                    return;
                }

                // Dropping an item on itself skips the reorder.
                if (newListItem.Equals(oldListItem))
                {
                    execReference = false;
                }

                //Verschieben
                if (execReference)
                {
                    //Absenken?
                    int oldListItemReferenzID = Convert.ToInt32(((DataRow)oldListItem.Tag)["Reihenfolge"].ToString());
                    int newListItemReferenzID = Convert.ToInt32(((DataRow)newListItem.Tag)["Reihenfolge"].ToString());

                    if (oldListItemReferenzID < newListItemReferenzID)
                    {
                        //TBl mit einer größeren Reihenfolge als meiner, aber niedriger oder gleichen Reihenfolge wie
                        //die Warengruppe, in die Verschoben werden soll

                        string sql = "Select * from TBL_PERSONALGRUPPEN_DYNLISTEN where PersonalgruppenID = " + personalgruppe.ID + " AND Reihenfolge > " + oldListItemReferenzID + " AND Reihenfolge <= " + newListItemReferenzID + " order by Reihenfolge";

                        // The range is read before the dragged row is updated, and the strict
                        // lower bound excludes the dragged row at its old number, so it is not
                        // shifted with the others.
                        DataTable dt = GlobalData.DAL.getDataTable(sql, parameters);

                        //Reihenfolge des Verschobenen Tabs wird auf newItemID gesetzt
                        GlobalData.personalDB.alterReihenfolgeOnPersonalgruppe_DynListen(personalgruppe.ID, Convert.ToInt32(((DataRow)oldListItem.Tag)["ID"].ToString()), newListItemReferenzID);

                        foreach (DataRow dr in dt.Rows)
                        {
                            int reihenfolge = Convert.ToInt32(dr["Reihenfolge"].ToString());

                            // Rows between the old and new positions move up by one to close the
                            // gap left by the dragged row.
                            int newReihenfolge = reihenfolge - 1;

                            //Reihenfolge der anderen Tabs wird verkleinert
                            GlobalData.personalDB.alterReihenfolgeOnPersonalgruppe_DynListen(personalgruppe.ID, Convert.ToInt32(dr["DynlistenID"].ToString()), newReihenfolge);
                        }

                    }
                    else
                        if (oldListItemReferenzID > newListItemReferenzID)
                        {
                            //Anheben
                            //Tabs mit kleinerer Reihenfolge als der verschobene und größer/gleicher Reihenfolge
                            //wie der Tab, in den verschoben wird
                            string sql = "Select * from TBL_PERSONALGRUPPEN_DYNLISTEN where PersonalgruppenID = " + personalgruppe.ID + " AND Reihenfolge < " + oldListItemReferenzID + " AND Reihenfolge >= " + newListItemReferenzID + " order by Reihenfolge";

                            // Here the strict upper bound excludes the dragged row. Reading before
                            // its update also keeps it out of the ">= new" range.
                            DataTable dt = GlobalData.DAL.getDataTable(sql, parameters);

                            GlobalData.personalDB.alterReihenfolgeOnPersonalgruppe_DynListen(personalgruppe.ID, Convert.ToInt32(((DataRow)oldListItem.Tag)["ID"].ToString()), newListItemReferenzID);

                            foreach (DataRow dr in dt.Rows)
                            {
                                int reihenfolge = Convert.ToInt32(dr["Reihenfolge"].ToString());

                                // Rows from the target position up to the old one move down by one
                                // to make room.
                                int newReihenfolge = reihenfolge + 1;

                                //Reihenfolge der anderen Tabs wird vergrößert
                                GlobalData.personalDB.alterReihenfolgeOnPersonalgruppe_DynListen(personalgruppe.ID, Convert.ToInt32(dr["DynlistenID"].ToString()), newReihenfolge);
                            }
                        }
                        else
                            if (oldListItemReferenzID == newListItemReferenzID)
                            {
                                //Neuordnung bei gleicher Reihenfolge

                                NeuordnungReihenfolge();
                            }

                    // Reloads so item texts and Tag rows show the new numbers.
                    placeMasken(personalgruppe.ID, personalgruppe);
                }

            //LV-Background wieder zurücksetzen
            newListItem.BackColor = Color.White;
        }

        /// <summary>
        /// Every drag entering the list is accepted as a move.
        /// </summary>
        private void lvMasken_DragEnter(object sender, DragEventArgs e)
        {
            // only accept moves (DND) of the item:
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Swaps the selected item with the row returned as its predecessor. For example, if the
        /// selected item is at 3 and the predecessor at 2, they exchange numbers. Without a
        /// predecessor the group is renumbered. Any exception is reported through GarbeRaHandler
        /// and followed by a renumbering.
        /// </summary>
        private void tsbtnZck_Click(object sender, EventArgs e)
        {
            if (lvDynamischeListen.SelectedItems.Count > 0)
            {
                try
                {
                    DataRow dr = (DataRow)lvDynamischeListen.SelectedItems[0].Tag;
                    int reihenfolge = Convert.ToInt32(dr["Reihenfolge"]);
                    // Items at position 1 or below stay where they are.
                    if (reihenfolge > 1)
                    {
                        DataRow drVorhergehendeReihenfolge = GlobalData.personalDB.getNiedrigereReihenfolgeOnDynListen_Personalgruppen(personalgruppe.ID, reihenfolge);
                        if (drVorhergehendeReihenfolge != null)
                        {
                            int hoehereReihenfolge = Convert.ToInt32(drVorhergehendeReihenfolge["Reihenfolge"]);
                            int newReihenFolge = hoehereReihenfolge;

                            GlobalData.personalDB.alterReihenfolgeOnPersonalgruppe_DynListen(personalgruppe.ID, Convert.ToInt32(dr["ID"]), newReihenFolge);
                            GlobalData.personalDB.alterReihenfolgeOnPersonalgruppe_DynListen(personalgruppe.ID, Convert.ToInt32(drVorhergehendeReihenfolge["DynlistenID"]), reihenfolge);
                           
                            placeMasken(pgID, personalgruppe);

                            // placeMasken recreated all items, so the moved item is found again by
                            // ID and reselected.
                            foreach (ListViewItem li in lvDynamischeListen.Items)
                            {
                                DataRow dritem = li.Tag as DataRow;
                                if (dritem != null)
                                {
                                    if (Convert.ToInt32(dritem["ID"]).Equals(Convert.ToInt32(dr["ID"])))
                                    {
                                        li.Selected = true;
                                        li.Focused = true;
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            NeuordnungReihenfolge();
                            placeMasken(pgID, personalgruppe);
                        }
                    }
                }
                catch (Exception ex)
                {

                    GarbeRa.GarbeRa err = new GarbeRa.GarbeRa("Irgendwo gab es ein Problem mit der Reihenfolge. " + ex.Message, GarbeRa.GarbeRaLevel.ExceptionWarning, ex);
                    new GarbeRa.GarbeRaHandler().Handle(err);
                    NeuordnungReihenfolge();
                }
            }
        }

        /// <summary>
        /// Eine Reihenfolge nach oben verschieben
        /// </summary>
        private void tsbtnVor_Click(object sender, EventArgs e)
        {
            // Swaps the selected item with the row returned as its successor, using the same
            // reselect, renumber and error handling as tsbtnZck_Click.
            if (lvDynamischeListen.SelectedItems.Count > 0)
            {
                try
                {
                    DataRow dr = (DataRow)lvDynamischeListen.SelectedItems[0].Tag;
                    int reihenfolge = Convert.ToInt32(dr["Reihenfolge"]);
                    int hoechsteReihenfolge = GlobalData.personalDB.gethoechsteReihenfolgeOnPersonalgruppenDynamisscheListen(personalgruppe.ID);
                    // An item already at the highest Reihenfolge is left unchanged.
                    if (reihenfolge < hoechsteReihenfolge)
                    {
                        DataRow drHoehereReihenfolge = GlobalData.personalDB.getHoehereReihenfolgeOnDyListen_Personalgruppen(personalgruppe.ID, reihenfolge);
                        if (drHoehereReihenfolge != null)
                        {
                            int hoehereReihenfolge = Convert.ToInt32(drHoehereReihenfolge["Reihenfolge"]);
                            int newReihenFolge = hoehereReihenfolge;

                            GlobalData.personalDB.alterReihenfolgeOnPersonalgruppe_DynListen(personalgruppe.ID, Convert.ToInt32(dr["ID"]), newReihenFolge);
                            GlobalData.personalDB.alterReihenfolgeOnPersonalgruppe_DynListen(personalgruppe.ID, Convert.ToInt32(drHoehereReihenfolge["DynlistenID"]), reihenfolge);
                            
                            placeMasken(pgID, personalgruppe);

                            foreach (ListViewItem li in lvDynamischeListen.Items)
                            {
                                DataRow dritem = li.Tag as DataRow;
                                if (dritem != null)
                                {
                                    if (Convert.ToInt32(dritem["ID"]).Equals(Convert.ToInt32(dr["ID"])))
                                    {
                                        li.Selected = true;
                                        li.Focused = true;
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // No reload is needed here because NeuordnungReihenfolge calls
                            // placeMasken itself.
                            NeuordnungReihenfolge();
                        }
                    }
                }
                catch (Exception ex)
                {

                    GarbeRa.GarbeRa err = new GarbeRa.GarbeRa("Irgendwo gab es ein Problem mit der Reihenfolge. " + ex.Message, GarbeRa.GarbeRaLevel.ExceptionWarning, ex);
                    new GarbeRa.GarbeRaHandler().Handle(err);
                    NeuordnungReihenfolge();
                }
            }
        }

        /// <summary>
        /// Reihenfolge nacheinander von 1 vergeben
        /// </summary>
        private void NeuordnungReihenfolge()
        {
            // Gives the rows numbers 1..n in the order the query returns them, for example 1,3,3,7
            // become 1,2,3,4, and then reloads the list. This repairs gaps or duplicate numbers
            // that the swap and drag logic cannot handle.
            DataTable dt = GlobalData.personalDB.getDynListen_Personalgruppen_ByPersonalgruppenID(pgID);
            int i = 1;
            foreach (DataRow dr in dt.Rows)
            {
                int maskenID = Convert.ToInt32(dr["ID"].ToString());
                GlobalData.personalDB.alterReihenfolgeOnPersonalgruppe_DynListen(personalgruppe.ID, maskenID, i);
                i++;
            }
            placeMasken(pgID, personalgruppe);
        }

        /// <summary>
        /// Disposes the designer components container, if one was created, before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrDynamischeListen));
            this.lvDynamischeListen = new System.Windows.Forms.ListView();
            this.toolStripMasken = new System.Windows.Forms.ToolStrip();
            this.tslblWarengruppenName = new System.Windows.Forms.ToolStripLabel();
            this.tsp = new System.Windows.Forms.ToolStrip();
            this.tsbtnZck = new System.Windows.Forms.ToolStripButton();
            this.tsbtnVor = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.toolStripMasken.SuspendLayout();
            this.tsp.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvDynamischeListen
            // 
            this.lvDynamischeListen.AllowDrop = true;
            this.lvDynamischeListen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvDynamischeListen.HideSelection = false;
            this.lvDynamischeListen.Location = new System.Drawing.Point(0, 0);
            this.lvDynamischeListen.MultiSelect = false;
            this.lvDynamischeListen.Name = "lvDynamischeListen";
            this.lvDynamischeListen.Size = new System.Drawing.Size(624, 128);
            this.lvDynamischeListen.TabIndex = 11;
            this.lvDynamischeListen.UseCompatibleStateImageBehavior = false;
            this.lvDynamischeListen.SelectedIndexChanged += new System.EventHandler(this.lvDynamischeListen_SelectedIndexChanged);
            this.lvDynamischeListen.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvDynamischeListen_DragDrop);
            this.lvDynamischeListen.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvMasken_DragEnter);
            this.lvDynamischeListen.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lvDynamischeListen_ItemDrag);
            this.lvDynamischeListen.DragOver += new System.Windows.Forms.DragEventHandler(this.lvDynamischeListen_DragOver);
            // 
            // toolStripMasken
            // 
            this.toolStripMasken.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripMasken.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslblWarengruppenName});
            this.toolStripMasken.Location = new System.Drawing.Point(0, 0);
            this.toolStripMasken.Name = "toolStripMasken";
            this.toolStripMasken.Size = new System.Drawing.Size(624, 25);
            this.toolStripMasken.TabIndex = 12;
            this.toolStripMasken.Text = "toolStrip1";
            // 
            // tslblWarengruppenName
            // 
            this.tslblWarengruppenName.Name = "tslblWarengruppenName";
            this.tslblWarengruppenName.Size = new System.Drawing.Size(0, 22);
            // 
            // tsp
            // 
            this.tsp.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tsp.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnZck,
            this.tsbtnVor,
            this.toolStripButton1});
            this.tsp.Location = new System.Drawing.Point(0, 128);
            this.tsp.Name = "tsp";
            this.tsp.Size = new System.Drawing.Size(624, 25);
            this.tsp.TabIndex = 13;
            this.tsp.Text = "<";
            // 
            // tsbtnZck
            // 
            this.tsbtnZck.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnZck.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnZck.Image")));
            this.tsbtnZck.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnZck.Name = "tsbtnZck";
            this.tsbtnZck.Size = new System.Drawing.Size(23, 22);
            this.tsbtnZck.Text = "<";
            this.tsbtnZck.Click += new System.EventHandler(this.tsbtnZck_Click);
            // 
            // tsbtnVor
            // 
            this.tsbtnVor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnVor.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnVor.Image")));
            this.tsbtnVor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnVor.Name = "tsbtnVor";
            this.tsbtnVor.Size = new System.Drawing.Size(23, 22);
            this.tsbtnVor.Text = ">";
            this.tsbtnVor.Click += new System.EventHandler(this.tsbtnVor_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(214, 22);
            this.toolStripButton1.Text = "Reihenfolge zu masken Hinzufügen";
            this.toolStripButton1.Visible = false;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lvDynamischeListen);
            this.splitContainer1.Panel1.Controls.Add(this.tsp);
            this.splitContainer1.Size = new System.Drawing.Size(624, 569);
            this.splitContainer1.SplitterDistance = 153;
            this.splitContainer1.TabIndex = 14;
            // 
            // ctrDynamischeListen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStripMasken);
            this.Name = "ctrDynamischeListen";
            this.Size = new System.Drawing.Size(624, 594);
            this.toolStripMasken.ResumeLayout(false);
            this.toolStripMasken.PerformLayout();
            this.tsp.ResumeLayout(false);
            this.tsp.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
