/*
 * Shows the masks assigned to one product group as an icon list and, for the selected mask, its
 * fields in a detail list with four check columns and a preview in an InventarDetails control.
 * placeMasken must run first: it sets wgID and warengruppe, which the delete, add, reorder and
 * drag-drop code reads, and it stores each mask's DataRow in the item Tag. Selecting a mask reads
 * the ID from that Tag and calls placeDefinitions, which rebuilds the field list and preview from
 * GlobalData.DB. Every change to the order writes Reihenfolge through
 * alterReihenfolgeOnWarengruppen_Masken and then reloads the list with placeMasken, so the "n)
 * Name" captions always come from stored values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.CTR;
using ZenraVo.BLL;
using ZenraVo.CTR.Sprache;
using ZenraVo.DAL;
using ZenraVo.Forms.Details.Controls;

namespace ZenraVo.Forms.Verwaltung2.Warengruppen
{
    public partial class WarengruppenVerwaltungMasken : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// These four headers follow the three designer columns in lvFelder. The double-click
        /// handler matches a clicked header against them by Text to decide which flag to change.
        /// </summary>
        private ElnoNoBoolColumnHeader boolcol = null;
        private ElnoNoBoolColumnHeader boolcol2 = null;
        private ElnoNoBoolColumnHeader boolcol3 = null;
        private ElnoNoBoolColumnHeader boolcol4 = null;

        /// <summary>
        /// Group ID given to placeMasken and used in most database calls. ClearMasken sets it to 0.
        /// </summary>
        private int wgID;
        /// <summary>
        /// Group object given to placeMasken. The reorder buttons and drag-drop read its ID, and
        /// placeMasken reads its Bezeichnung, so it is null only between ClearMasken and the next
        /// placeMasken.
        /// </summary>
        private Warengruppe warengruppe = null;
        /// <summary>
        /// Set from the Tag row whenever a mask becomes selected and reset to 0 by ClearMasken. The
        /// multi-delete branch of MaskeLoeschen passes this field, not its loop variable, to
        /// ChangeMaskenzuordnung.
        /// </summary>
        int MaskenID;
        /// <summary>
        /// Item currently highlighted during a drag over lvMasken, kept so its background can be
        /// restored when the pointer moves on or leaves.
        /// </summary>
        private ListViewItem oldMaske;
        /// <summary>
        /// Item that started the current drag, set in lvMasken_ItemDrag and read in
        /// lvMasken_DragDrop.
        /// </summary>
        private ListViewItem draggedMaske;
        /// <summary>
        /// Raised by every write to MaskeSelected, including writes that leave the value unchanged.
        /// </summary>
        public event OnMaskeSelectedChangedDelegate OnMaskeSelectedChanged_Event;
        public delegate void OnMaskeSelectedChangedDelegate(object sender, EventArgs e);
        private bool maskeSelected = false;
        /// <summary>
        /// Writing through this property raises OnMaskeSelectedChanged_Event. ClearMasken writes
        /// the backing field directly, so clearing raises no event.
        /// </summary>
        public bool MaskeSelected
        {
            get { return this.maskeSelected; }
            set
            {
                this.maskeSelected = value;
				if (OnMaskeSelectedChanged_Event != null) this.OnMaskeSelectedChanged_Event(this, new EventArgs());
            }
        }
        /// <summary>
        /// Groups selected elsewhere for multi-edit. In this class only MaskeHinzufuegen reads it,
        /// and it reads Count without a null check, so it must be assigned before that call.
        /// </summary>
        private List<ZenraVo.BLL.Warengruppe> mSelectedWarengruppen = null;

        public List<ZenraVo.BLL.Warengruppe> SelectedWarengruppen
        {
            get { return this.mSelectedWarengruppen; }
            set { this.mSelectedWarengruppen = value; }
        }

        /// <summary>
        /// Hides the preview's toolbar and master-data area, then appends four editable check
        /// columns with tick and box images. They are added in the same order as the four bool
        /// subitems that placeDefinitions builds.
        /// </summary>
        public WarengruppenVerwaltungMasken()
        {
            InitializeComponent();

            this.inventarDetails1.setToolbarVisible(false);
            this.inventarDetails1.setStammdatenVisible(false);

            this.boolcol = new ElnoNoBoolColumnHeader("Editierbar", 100);
            this.boolcol.Editable = true;
            this.boolcol.TrueImage = Properties.Resources.Haken;
            this.boolcol.FalseImage = Properties.Resources.Kasten;

            this.boolcol2 = new ElnoNoBoolColumnHeader("Selektion", 100);
            this.boolcol2.Editable = true;
            this.boolcol2.TrueImage = Properties.Resources.Haken;
            this.boolcol2.FalseImage = Properties.Resources.Kasten;

            this.boolcol3 = new ElnoNoBoolColumnHeader("Maskenübergreifend", 120);
            this.boolcol3.Editable = true;
            this.boolcol3.TrueImage = Properties.Resources.Haken;
            this.boolcol3.FalseImage = Properties.Resources.Kasten;

            this.boolcol4 = new ElnoNoBoolColumnHeader("Pflichtfeld", 120);
            this.boolcol4.Editable = true;
            this.boolcol4.TrueImage = Properties.Resources.Haken;
            this.boolcol4.FalseImage = Properties.Resources.Kasten;

            // Order matters: these become columns 3 to 6, matching the Editierbar, SelectionBox,
            // MaskenUebergreifend and Pflichtfeld subitems at the same indices.
            this.lvFelder.Columns.Add(this.boolcol);
            this.lvFelder.Columns.Add(this.boolcol2);
            this.lvFelder.Columns.Add(this.boolcol3);
            this.lvFelder.Columns.Add(this.boolcol4);
            clsSprache.changeLanguage(this);
        }

        /// <summary>
        /// Returns the control to its empty state: no image list, no masks or fields, hidden
        /// preview, group and mask IDs at 0 and an empty group label.
        /// </summary>
        public void ClearMasken()
        {
            this.lvMasken.LargeImageList = null;
            this.lvMasken.Items.Clear();
            this.lvFelder.Items.Clear();
            this.inventarDetails1.Visible = false;
            this.wgID = 0;
            this.warengruppe = null;
            maskeSelected = false;
            this.MaskenID = 0;
            this.tslblWarengruppenName.Text = "";
            
        }
        /// <summary>
        /// Loads the masks of group pWGID into lvMasken in the row order of getMaskenByWarengruppe.
        /// Each caption is "Reihenfolge) Name", so a row with Reihenfolge 2 and Name "Basis" shows
        /// as "2) Basis". pWarengruppe must not be null, because its Bezeichnung fills the label at
        /// the end.
        /// </summary>
        public void placeMasken(int pWGID, Warengruppe pWarengruppe)
        {
            this.wgID = pWGID;
            this.warengruppe = pWarengruppe;

            // A new 60x60 image list with a single image is built on each call, and every item
            // uses index 0.
            ImageList il = new ImageList();
            il.ColorDepth = ColorDepth.Depth32Bit;
            il.ImageSize = new Size(60, 60);
            il.Images.Add(Properties.Resources.GlobalAnsicht);
            this.lvMasken.LargeImageList = il;

            DataTable dt = GlobalData.DB.getMaskenByWarengruppe(wgID);
            this.lvMasken.Items.Clear();
            foreach (DataRow dr in dt.Rows)
            {
                ListViewItem lvi = new ListViewItem(dr["Reihenfolge"]+") "+dr["Name"].ToString(), 0);
                lvi.Tag = dr;
                this.lvMasken.Items.Add(lvi);
            }
            // The field list and preview are cleared only when the group has no masks. If masks
            // remain, the previous field list stays until a mask is selected, so callers that
            // remove the shown mask clear it themselves.
            if (dt.Rows.Count == 0)
            {
                this.lvFelder.Items.Clear();
                this.inventarDetails1.Visible = false;
                this.MaskeSelected = false;
            }
            this.tslblWarengruppenName.Text = this.warengruppe.Bezeichnung;
        }

        /// <summary>
        /// Rebuilds the field list for one mask. Each row yields Name, a type label from
        /// getDatentyp, Regex, then four bool subitems. The row goes into Tag for getSelectedFeldID
        /// and the double-click handler, and the same table is then bound to the preview through
        /// InventarDetailsBinder.
        /// </summary>
        public void placeDefinitions(int pMaskenID)
        {
            this.inventarDetails1.Visible = true;
            this.lvFelder.Items.Clear();

            DataTable dt = GlobalData.DB.getFelderByMaskenID(pMaskenID);
            CheckBox c = new CheckBox();

            foreach (DataRow dr in dt.Rows)
            {
                ElnoNoListViewItem item = new ElnoNoListViewItem(dr["Name"].ToString());
                item.SubItems.Add(this.getDatentyp(dr["DatentypCode"].ToString()));
                item.SubItems.Add(dr["Regex"].ToString());

                // Convert.ToBoolean throws InvalidCastException on DBNull, so these four flag
                // columns must hold values in every row the database returns.
                if (Convert.ToBoolean(dr["Editierbar"]))
                {
                    item.SubItems.Add(new ElnoNoBoolListViewSubItem(true));
                }
                else
                {
                    item.SubItems.Add(new ElnoNoBoolListViewSubItem(false));
                }
                if (Convert.ToBoolean(dr["SelectionBox"]))
                {
                    item.SubItems.Add(new ElnoNoBoolListViewSubItem(true));
                }
                else
                {
                    item.SubItems.Add(new ElnoNoBoolListViewSubItem(false));
                }
                if (Convert.ToBoolean(dr["MaskenUebergreifend"]))
                {
                    item.SubItems.Add(new ElnoNoBoolListViewSubItem(true));
                }
                else
                {
                    item.SubItems.Add(new ElnoNoBoolListViewSubItem(false));
                }
                if (Convert.ToBoolean(dr["Pflichtfeld"]))
                {
                    item.SubItems.Add(new ElnoNoBoolListViewSubItem(true));
                }
                else
                {
                    item.SubItems.Add(new ElnoNoBoolListViewSubItem(false));
                }
              
                // The double-click handler reads ID and MaskenUebergreifend from this row, not
                // from the displayed subitems.
                item.Tag = dr;
                this.lvFelder.Items.Add(item);
            }
            // IgnoreRights is set before setControl(true), so the binder is configured before it
            // builds the preview.
            InventarDetailsBinder binder = new InventarDetailsBinder(this.inventarDetails1, dt);
            binder.IgnoreRights = true;
            binder.setControl(true);
            this.inventarDetails1.Show();
        }

        /// <summary>
        /// A new selection stores the mask ID and loads its fields. When the selection becomes
        /// empty, MaskeSelected turns false, so switching between two items usually notifies
        /// subscribers with false and then true.
        /// </summary>
        private void lvMasken_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lvMasken.SelectedIndices.Count > 0)
            {
                MaskeSelected = true;
                DataRow dr = (DataRow)this.lvMasken.SelectedItems[0].Tag;
                MaskenID = Convert.ToInt32(dr["ID"].ToString());
                this.placeDefinitions(Convert.ToInt32(dr["ID"].ToString()));
            }
            else
                MaskeSelected = false;
        }
        /// <summary>
        /// Returns the ID column of the first selected field row, or -1 when no field is selected.
        /// </summary>
        public int getSelectedFeldID()
        {
            int ret = -1;
            if (this.lvFelder.SelectedIndices.Count > 0)
            {
                ListViewItem lvi = this.lvFelder.SelectedItems[0];
                DataRow dr = (DataRow)lvi.Tag;
                ret = Convert.ToInt32(dr["ID"]);
            }
            return ret;
        }
        public int getCountOnSelectedFelder()
        {
            return this.lvFelder.SelectedItems.Count;
        }
        /// <summary>
        /// Besides counting, sets MaskeSelected to false (raising the event) when nothing is
        /// selected, so callers that only ask for the count can still trigger notifications.
        /// </summary>
        public int getCountOnSelectedMasken()
        {
            if (this.lvMasken.SelectedItems.Count == 0)
            {
                MaskeSelected = false;
            }
            return lvMasken.SelectedItems.Count;
        }
        /// <summary>
        /// Returns the ID of the selected mask's Tag row, or -1 when none is selected.
        /// </summary>
        public int getSelectedMaskenID()
        {
            if (this.lvMasken.SelectedIndices.Count > 0)
            {
                ListViewItem lvi = this.lvMasken.SelectedItems[0];
                DataRow dr = (DataRow)lvi.Tag;
                int ret = Convert.ToInt32(dr["ID"]);
                return ret;
            }
            else
                return -1;
        }
        /// <summary>
        /// Returns the selected mask's Name, or null, and in that case also sets MaskeSelected to
        /// false and raises the event.
        /// </summary>
        public string getSelectedMaskenName()
        {
            if (this.lvMasken.SelectedIndices.Count > 0)
            {
                ListViewItem lvi = this.lvMasken.SelectedItems[0];
                DataRow dr = (DataRow)lvi.Tag;
                string ret = dr["Name"].ToString();
                return ret;
            }
            else
            {
                MaskeSelected = false;
                return null;
            }
        }
        /// <summary>
        /// Returns wgID as text, which after ClearMasken is "0".
        /// </summary>
        public string getSelectedWarenGruppenID()
        {
            if (!this.wgID.ToString().Equals(""))
            {
                return this.wgID.ToString();
            }
            else
                return null;
        }
        /// <summary>
        /// Maps the database type codes VARCHAR, BIT and DATETIME to display labels. The match is
        /// exact and case-sensitive, and any other code gives an empty string.
        /// </summary>
        private string getDatentyp(string Code)
        {
            string ret = "";
            switch (Code)
            {
                case "VARCHAR":
                    ret = "Text";
                    break;
                case "BIT":
                    ret = "Ja/Nein";
                    break;
                case "DATETIME":
                    ret = "Datum";
                    break;
                default:
                    break;
            }
            return ret;
        }
        /// <summary>
        /// Empties the field list and hides the preview but keeps the mask list and the stored IDs.
        /// </summary>
        public void clearAllItems()
        {
            this.lvFelder.Items.Clear();
            this.inventarDetails1.Hide();
        }
        /// <summary>
        /// Removes the selected masks from the current group and closes the gap in their order.
        /// With more than one selected, every selected mask is removed without asking. With one, a
        /// yes/no prompt decides. In both branches the remaining masks are renumbered from 1 in
        /// returned order, so remaining values 1, 3, 4 become 1, 2, 3, and the list is reloaded.
        /// </summary>
        public void MaskeLoeschen()
        {
            if (this.getCountOnSelectedMasken() > 0)
            {

                if (this.getCountOnSelectedMasken() > 1)
                {
                    
                    foreach (ListViewItem lvi in this.lvMasken.SelectedItems)
                    {
                        DataRow dr = (DataRow)lvi.Tag;
                        int MaskenID = Convert.ToInt32(dr["ID"]);
                        GlobalData.DB.deleteMaskeFromWarenGruppen_Masken(wgID, MaskenID);
                    }
                    // Renumbering reads the masks again after all deletions, so the gaps left by
                    // every deleted mask close in one pass.
                    DataTable Masken = GlobalData.DB.getMaskenByWarengruppe(wgID);
                    int neueReihenfolge = 1;
                    foreach (DataRow dr2 in Masken.Rows)
                    {
                        GlobalData.DB.alterReihenfolgeOnWarengruppen_Masken(wgID, Convert.ToInt32(dr2["ID"]), neueReihenfolge);
                        neueReihenfolge++;
                    }
                    
                    placeMasken(wgID, warengruppe);
                    // Tells the group's entry in GlobalData.Warengruppen that its mask assignment
                    // changed.
                    GlobalData.Warengruppen[wgID].ChangeMaskenzuordnung(MaskenID);

                }
                else
                {
                    if (MessageBox.Show(GlobalData.ResourceManager.GetString(@"Autogen441", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString(@"Autogen442", GlobalData.CultureInfo), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {

                        // The ID is taken from the selection before the reload below replaces all
                        // list items.
                        int MaskenID = this.getSelectedMaskenID();
                        GlobalData.DB.deleteMaskeFromWarenGruppen_Masken(wgID, MaskenID);
                        DataTable Masken = GlobalData.DB.getMaskenByWarengruppe(wgID);
                        int neueReihenfolge = 1;
                        foreach (DataRow dr2 in Masken.Rows)
                        {
                            GlobalData.DB.alterReihenfolgeOnWarengruppen_Masken(wgID, Convert.ToInt32(dr2["ID"]), neueReihenfolge);
                            neueReihenfolge++;
                        }
                        this.placeMasken(wgID, warengruppe);
                        GlobalData.Warengruppen[wgID].ChangeMaskenzuordnung(MaskenID);
                        // placeMasken keeps the old field list while other masks remain, so the
                        // deleted mask's fields and preview are cleared here explicitly.
                        if (this.lvFelder.Items.Count > 0)
                            this.lvFelder.Items.Clear();
                        this.inventarDetails1.Visible = false;
                    }
                }
            }
        }
        /// <summary>
        /// With a current group, asks the database for the masks returned by
        /// getExtraMaskenByWarenGruppeID. It opens the add dialog modally only if there are any,
        /// then reloads the list; otherwise it shows a message. The multi-edit block after it runs
        /// independently, so with several groups selected a second dialog follows the first.
        /// </summary>
        public void MaskeHinzufuegen()
        {
            if (this.warengruppe != null)
            {
                DataTable extraMasken = GlobalData.DB.getExtraMaskenByWarenGruppeID(this.warengruppe.ID);
                if (extraMasken.Rows.Count > 0)
                {
                    Masken.MaskeHinzufuegen span = new Masken.MaskeHinzufuegen(this.warengruppe.ID, extraMasken);
                    span.ShowDialog();
                    this.placeMasken(this.wgID, warengruppe);
                }
                else
                {
                    MessageBox.Show(GlobalData.ResourceManager.GetString(@"Autogen512", GlobalData.CultureInfo));
                }
            }
            #region multiedit
            // In multi-edit mode the dialog receives the whole group list. No reload follows,
            // because wgID may name only one of those groups.
            if (mSelectedWarengruppen.Count > 1)
            {
                Masken.MaskeHinzufuegen f = new Masken.MaskeHinzufuegen(mSelectedWarengruppen);
                f.ShowDialog();

            }
            #endregion
        }
        /// <summary>
        /// Finds the clicked column by adding column widths from the item's left edge until the sum
        /// passes the pointer. With widths 150, 80 and 100 and a click 260 pixels right of the
        /// edge, the sums are 150, 230 and then 330, so index 2 is chosen. For bool columns the
        /// flag is then handled and the field list is reloaded from the database.
        /// </summary>
        private void lvFelder_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.lvFelder.SelectedItems.Count > 0)
            {
                int Index = 0;
                ListViewItem.ListViewSubItem ClickedSubItem = null;

                // GetItemAt uses client coordinates, which MouseEventArgs already provides, so no
                // conversion is needed here, unlike in the drag handlers.
                ElnoNoListViewItem clickedItem = this.lvFelder.GetItemAt(e.X, e.Y) as ElnoNoListViewItem;
                if (clickedItem == null) return;

                int Subx = clickedItem.Bounds.Left;
                int i = 0;
                for (; i < this.lvFelder.Columns.Count; i++)
                {
                    Subx += this.lvFelder.Columns[i].Width;

                    if (Subx > e.X)
                    {
                        Subx -= this.lvFelder.Columns[i].Width;
                        ClickedSubItem = clickedItem.SubItems[i];
                        Index = i;
                        break;
                    }
                }

                Object col = this.lvFelder.Columns[i];
                DataRow dr = (DataRow)this.lvFelder.SelectedItems[0].Tag;
                if (dr != null)
                {
                    string feldenid = dr["ID"].ToString();
                    Boolean Maskenuebergreifend = Convert.ToBoolean(dr["MaskenUebergreifend"]);

                    // The comparison is on the exact runtime type, so only ElnoNoBoolColumnHeader
                    // columns reach the flag handling, and plain text columns ignore
                    // double-clicks.
                    if (col.GetType() == typeof(ElnoNoBoolColumnHeader))
                    {
                        // An explicit cast of a null reference gives null, so li is null when no
                        // subitem was found, and the flag handling is skipped.
                        ElnoNoBoolListViewSubItem li = (ElnoNoBoolListViewSubItem)ClickedSubItem;
                        if (li != null)
                        {
                            // value is the subitem's BoolValue at the time of the double-click. It
                            // is what gets stored, or inverted for display when nothing is stored.
                            Boolean value = li.BoolValue;
                            ElnoNoBoolColumnHeader temp = (ElnoNoBoolColumnHeader)lvFelder.Columns[i];
                           


                            #region Editierbar
                            // Editierbar is stored per field, so for a field that spans masks one
                            // change affects every mask that uses it.
                            if (temp.Text.Equals(boolcol.Text))
                            {

                                // idWerte stays empty unless the field spans masks, so the
                                // confirmation below appears only for such fields used on more
                                // than one mask.
                                DataTable idWerte = new DataTable();

                                idWerte.Rows.Clear();

                                if (Maskenuebergreifend)
                                {
                                    idWerte = GlobalData.DB.getMaskenByFeldID(Convert.ToInt32(feldenid));
                                }


                                if (idWerte.Rows.Count > 1)
                                {
                                    // The prompt puts the number of affected masks between two
                                    // resource strings. Answering No stores nothing and inverts
                                    // the displayed value.
                                    DialogResult dg = MessageBox.Show(GlobalData.ResourceManager.GetString(@"Autogen444", GlobalData.CultureInfo) + idWerte.Rows.Count + GlobalData.ResourceManager.GetString(@"Autogen445", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString(@"Autogen446", GlobalData.CultureInfo), MessageBoxButtons.YesNo);
                                    if (dg == DialogResult.Yes)
                                    {
                                        GlobalData.DB.alterEditierbarOnFeld(Convert.ToInt32(feldenid), value);
                                    }
                                    else
                                    {
                                        if (value)
                                        {
                                            value = false;
                                        }
                                        else
                                        {
                                            value = true;
                                        }
                                        li.BoolValue = value;
                                    }
                                }
                                else
                                {
                                    GlobalData.DB.alterEditierbarOnFeld(Convert.ToInt32(feldenid), value);
                                }

                            }
                            #endregion
                            #region Pflichtfeld
                            // Pflichtfeld is stored per pair of selected mask and field, so the
                            // same field can be required on one mask and optional on another.
                            if (temp.Text.Equals(boolcol4.Text))
                            {
                                if(this.lvMasken.SelectedIndices.Count>0)
                                {
                                    DataRow drmasken = (DataRow)this.lvMasken.SelectedItems[0].Tag;
                                    GlobalData.DB.alterPflichtfeldOnMasken_FelderByID(Convert.ToInt32(drmasken["ID"]), int.Parse(feldenid), value);
                                }
                            }

                            #endregion
                            
                            // For the Selektion and Maskenübergreifend columns nothing is written
                            // to the database. Only the displayed value is inverted, and the
                            // reload below rebuilds the items from stored data.
                            if (!temp.Text.Equals(boolcol.Text) && !temp.Text.Equals(boolcol4.Text))
                            {
                                if (value)
                                {
                                    value = false;
                                }
                                else
                                {
                                    value = true;
                                }
                                li.BoolValue = value;
                            }

                        }
                        // Reloading needs a selected mask. Without one the list keeps its current
                        // items and display values.
                        if (this.lvMasken.SelectedItems.Count == 0) return;
                        DataRow dr1 = (DataRow)this.lvMasken.SelectedItems[0].Tag;
                        
                        this.placeDefinitions(Convert.ToInt32(dr1["ID"]));

                    }

                }
            }
        }

        /// <summary>
        /// Moves the selected mask one place earlier by swapping Reihenfolge with the nearest lower
        /// entry. Selected 3 with neighbour 2 gives the selected mask 2 and the neighbour 3. If no
        /// neighbour is found, the group is renumbered from 1 instead. Reihenfolge comes from the
        /// Tag row of the last placeMasken, and position 1 is left alone.
        /// </summary>
        private void tsBtnZurueck_Click(object sender, EventArgs e)
        {
            if (lvMasken.SelectedItems.Count > 0)
            {
                DataRow drMasken = (DataRow)lvMasken.SelectedItems[0].Tag;
                int reihenfolge = Convert.ToInt32(drMasken["Reihenfolge"]);
                if (reihenfolge > 1)
                {
                    // The returned neighbour row names its mask in a MaskenID column, while the
                    // list rows use ID, so each side of the swap reads a different column.
                    DataRow drMaskenWarengruppe = GlobalData.DB.getNiedrigereReihenfolgeOnWarengruppen_Masken(this.warengruppe.ID, reihenfolge);
                    if (drMaskenWarengruppe != null)
                    {
                        //alte tauschen
                        int reihenfolgeUntere = Convert.ToInt32(drMaskenWarengruppe["Reihenfolge"]);

                        GlobalData.DB.alterReihenfolgeOnWarengruppen_Masken(this.warengruppe.ID, Convert.ToInt32(drMasken["ID"]), reihenfolgeUntere);
                        //und dann die untere erhöhen
                        GlobalData.DB.alterReihenfolgeOnWarengruppen_Masken(this.warengruppe.ID, Convert.ToInt32(drMaskenWarengruppe["MaskenID"]), reihenfolge);
                        this.placeMasken(this.wgID, this.warengruppe);
                    }
                    else
                    {
                        //regulieren
                        this.reguliereMaskenreihenFolgen();
                        this.placeMasken(this.wgID, this.warengruppe);
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of tsBtnZurueck_Click: moves the selected mask one place later by swapping with
        /// the nearest higher entry. It does nothing when the mask already has the highest stored
        /// Reihenfolge.
        /// </summary>
        private void tsbtnVor_Click(object sender, EventArgs e)
        {
            if (lvMasken.SelectedItems.Count > 0)
            {
                DataRow drMasken = (DataRow)lvMasken.SelectedItems[0].Tag;
                int reihenfolge = Convert.ToInt32(drMasken["Reihenfolge"]);
                int maxreihenfolge = GlobalData.DB.gethoechsteReihenfolgeOnWarengruppenMasken(this.warengruppe.ID);

                if (reihenfolge < maxreihenfolge)
                {
                    DataRow drMaskenWarengruppe = GlobalData.DB.getHoehereReihenfolgeOnWarengruppen_Masken(this.warengruppe.ID, reihenfolge);
                    if (drMaskenWarengruppe != null)
                    {
                        //alte tauschen
                        int reihenfolgeUntere = Convert.ToInt32(drMaskenWarengruppe["Reihenfolge"]);

                        GlobalData.DB.alterReihenfolgeOnWarengruppen_Masken(this.warengruppe.ID, Convert.ToInt32(drMasken["ID"]), reihenfolgeUntere);
                        GlobalData.DB.alterReihenfolgeOnWarengruppen_Masken(this.warengruppe.ID, Convert.ToInt32(drMaskenWarengruppe["MaskenID"]), reihenfolge);
                        this.placeMasken(this.wgID, warengruppe);
                    }
                    else
                    {
                        //regulieren
                        this.reguliereMaskenreihenFolgen();
                        this.placeMasken(this.wgID, this.warengruppe);
                    }

                }
            }
        }
        /// <summary>
        /// Drops are turned off on the field list, so masks can only be dropped within lvMasken.
        /// The item is stored for DragDrop, and DoDragDrop does not return until the drag ends.
        /// </summary>
        private void lvMasken_ItemDrag(object sender, ItemDragEventArgs e)
        {
            this.lvFelder.AllowDrop = false;
            this.lvMasken.AllowDrop = true;
            draggedMaske = (ListViewItem)e.Item;
            DoDragDrop(e.Item, DragDropEffects.Move);
        }
        private void lvMasken_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }
        /// <summary>
        /// Removes the hover highlight when the pointer leaves the list, using the field list's
        /// background colour.
        /// </summary>
        private void lvMasken_DragLeave(object sender, EventArgs e)
        {
            if (this.oldMaske != null)
                this.oldMaske.BackColor = this.lvFelder.BackColor;
        }
        /// <summary>
        /// Drag coordinates are in screen space and are converted to client space before the hit
        /// test. The item under the pointer is highlighted and the previous one restored. Over
        /// empty space the effect is None and the last highlight is cleared.
        /// </summary>
        private void lvMasken_DragOver(object sender, DragEventArgs e)
        {
            Point point = ((ListView)sender).PointToClient(new Point(e.X, e.Y));
            ListViewItem item = ((ListView)sender).GetItemAt(point.X, point.Y);
            if (item != null)
            {
                item.BackColor = GlobalData.ColorSelection_1;
                e.Effect = DragDropEffects.Move;
                if (this.oldMaske != null && this.oldMaske != item)
                {
                    this.oldMaske.BackColor = this.lvMasken.BackColor;
                }
                this.oldMaske = item;
            }
            else
            {
                e.Effect = DragDropEffects.None;
                if (this.oldMaske != null)
                {
                    this.oldMaske.BackColor = this.lvMasken.BackColor;
                }
            }
        }
        /// <summary>
        /// Moves the dragged mask to the drop target's position and shifts the masks in between by
        /// one. Dragging 2 onto 5 sets the dragged mask to 5 and changes 3, 4, 5 to 2, 3, 4.
        /// Dragging 5 onto 2 sets it to 2 and changes 2, 3, 4 to 3, 4, 5. Dropping an item on
        /// itself changes nothing but still clears the highlight.
        /// </summary>
        private void lvMasken_DragDrop(object sender, DragEventArgs e)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            ListViewItem drop, drag;
            bool move = true;
            Point point = ((ListView)sender).PointToClient(new Point(e.X, e.Y));
            drop = ((ListView)sender).GetItemAt(point.X, point.Y);
            drag = this.draggedMaske;
            if (drop.Equals(drag))
            {
                move = false;
            }
            if (move)
            {
                int ReihenfolgeDrag = Convert.ToInt32(((DataRow)drag.Tag)["Reihenfolge"].ToString());
                int ReihenfolgeDrop = Convert.ToInt32(((DataRow)drop.Tag)["Reihenfolge"].ToString());
                if (ReihenfolgeDrag < ReihenfolgeDrop)
                {
                    // The range starts after the dragged position and includes the drop position,
                    // so the dragged mask is never among the shifted rows.
                    string stmt = "Select * from TBL_WARENGRUPPEN_Masken where WarengruppenID = " + this.wgID + " AND Reihenfolge > " + ReihenfolgeDrag + " AND Reihenfolge <= " + ReihenfolgeDrop + " order by Reihenfolge";
                    DataTable dtMasken = GlobalData.DB.DAL.getDataTable(stmt, dapc);
                    GlobalData.DB.alterReihenfolgeOnWarengruppen_Masken(warengruppe.ID, Convert.ToInt32(((DataRow)drag.Tag)["ID"].ToString()), ReihenfolgeDrop);
                    foreach (DataRow drWgm in dtMasken.Rows)
                    {
                        int reihenfolge = Convert.ToInt32(drWgm["Reihenfolge"].ToString());
                        int reihenfolgeNeu = reihenfolge - 1;
                        GlobalData.DB.alterReihenfolgeOnWarengruppen_Masken(warengruppe.ID, Convert.ToInt32(drWgm["MaskenID"].ToString()), reihenfolgeNeu);
                    }
                }
                else if (ReihenfolgeDrag > ReihenfolgeDrop)
                {
                    string stmt = "Select * from TBL_WARENGRUPPEN_Masken where WarengruppenID = " + this.wgID + " AND Reihenfolge < " + ReihenfolgeDrag + " AND Reihenfolge >= " + ReihenfolgeDrop + " order by Reihenfolge";
                    DataTable dtMasken = GlobalData.DB.DAL.getDataTable(stmt, dapc);
                    GlobalData.DB.alterReihenfolgeOnWarengruppen_Masken(warengruppe.ID, Convert.ToInt32(((DataRow)drag.Tag)["ID"].ToString()), ReihenfolgeDrop);
                    foreach (DataRow drWgm in dtMasken.Rows)
                    {
                        int reihenfolge = Convert.ToInt32(drWgm["Reihenfolge"].ToString());
                        int reihenfolgeNeu = reihenfolge + 1;
                        GlobalData.DB.alterReihenfolgeOnWarengruppen_Masken(warengruppe.ID, Convert.ToInt32(drWgm["MaskenID"].ToString()), reihenfolgeNeu);
                    }
                }
                else if (ReihenfolgeDrag == ReihenfolgeDrop)
                {
                    this.reguliereMaskenreihenFolgen();
                }
                // Reloads the list so the captions show the new Reihenfolge values.
                this.placeMasken(this.warengruppe.ID,this.warengruppe);
            }
            drop.BackColor = Color.White;
        }

        /// <summary>
        /// Writes Reihenfolge 1, 2, 3 and so on in the order getMaskenByWarengruppe returns the
        /// masks. Duplicate values therefore become distinct, and gaps are closed.
        /// </summary>
        private void reguliereMaskenreihenFolgen()
        {
            DataTable dt = GlobalData.DB.getMaskenByWarengruppe(this.wgID);
            int i = 1;
            foreach (DataRow dr in dt.Rows)
            {
                int id = Convert.ToInt32(dr["ID"].ToString());
                GlobalData.DB.alterReihenfolgeOnWarengruppen_Masken(this.wgID, id, i);
                i++;
            }
        }

        /// <summary>
        /// Renumbers the fields of every mask in TBL_MASKEN, not only this group's. For each mask
        /// it sets Reihenfolge in TBL_Masken_Felder to 1, 2, 3 and so on in the order the inner
        /// query returns the rows, with one update statement per field.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();

            string stmt = "Select * from TBL_MASKEN";
            DataTable dt = GlobalData.DB.DAL.getDataTable(stmt, dapc);
            foreach (DataRow dr in dt.Rows)
            {
                int maskenid = Convert.ToInt32(dr["ID"].ToString());
                string stmt2 = "Select * from TBL_Masken_Felder where MaskenID = " + maskenid;
                DataTable dt2 = GlobalData.DB.DAL.getDataTable(stmt2, dapc);
                int reihenfolge = 1;
                foreach (DataRow dr2 in dt2.Rows)
                {
                    string stmt3 = "Update TBL_Masken_Felder Set Reihenfolge = " + reihenfolge + " where ID = " + dr2["ID"].ToString();
                    GlobalData.DB.DAL.sendStatement(stmt3, dapc);
                    reihenfolge++;
                }
            }
        }
       
    }
}
