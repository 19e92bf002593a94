/*
 * A wizard page that lists the fields assigned to one mask and lets the user add, change, delete
 * and reorder them, and set per-field flags. Each time the page becomes active it reloads the rows
 * for the mask ID held by the shared MaskenObjekt and builds one list item per row, with the
 * DataRow in Tag and the field ID in Name. Add and Change write a status, and for Change the
 * chosen field, onto that shared object and then jump to page 4. Delete, the Up/Down buttons and
 * double-clicks on flag cells write to the database straight away. Back and Next send the wizard
 * to pages 1 and 5 when the mask status is KeinStatus.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using System.ComponentModel;
using ZenraVo.DAL;
using HuDIvWizard;

namespace ZenraVo.Forms.Verwaltung2.Wizards.Masken
{
    public class MaskenFelder : InternalWizardPage
    {
        #region Private Attributes
        private CTR.ElnoNoBoolColumnHeader boolcol;
        private CTR.ElnoNoBoolColumnHeader boolcol2;
        private CTR.ElnoNoBoolColumnHeader boolcol3;
        private CTR.ElnoNoBoolColumnHeader boolcol4;
        private CTR.ElnoNoColumnHeader stringcol1;
        private Button btnDelete;
        private Button btnChange;
        /// <summary>
        /// Owner-drawn list of the mask's fields, with columns in this order: the two designer
        /// columns, then Editierbar, Maskenübergreifend, Pflichtfeld and CodeFlag; the double-click
        /// handler finds cells by this column order.
        /// </summary>
        private CTR.ElnoNoListView lvMaskenfelder;
        private Button btnAdd;
        private GroupBox gbMaske;
        private GroupBox gbMaskenFelder;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Label lblName;
        private Label label1;
        private Button btnDown;
        private Button btnUp;
        /// <summary>
        /// State shared with the other wizard pages: the mask ID and row, the selected field ID and
        /// row, and the mask and field status flags that steer navigation.
        /// </summary>
        private MaskenObjekt oMaskenObject = null;
        private System.ComponentModel.IContainer components = null;

        #endregion
        #region Constructor
        /// <summary>
        /// The mask object is passed in rather than created, so every page of the wizard reads and
        /// writes the same instance.
        /// </summary>
        public MaskenFelder(MaskenObjekt oMaskenObject)
            : base()
        {
            #region InitializeComponents
            InitializeComponent();
            this.oMaskenObject = oMaskenObject;
            Banner.Title = "Maskenfelder";
            Banner.Subtitle = "Definieren Sie die Felder zur Maske";
            #endregion

            // The Editierbar, Maskenübergreifend and Pflichtfeld columns show a tick or box image
            // and are marked editable so a cell can be toggled in place.
            boolcol = new CTR.ElnoNoBoolColumnHeader("Editierbar", 70);
            boolcol.Editable = true;
            boolcol.TrueImage = Properties.Resources.Haken;
            boolcol.FalseImage = Properties.Resources.Kasten;

            boolcol2 = new CTR.ElnoNoBoolColumnHeader("Selektion", 70);
            boolcol2.Editable = true;
            boolcol2.TrueImage = Properties.Resources.Haken;
            boolcol2.FalseImage = Properties.Resources.Kasten;

            boolcol3 = new CTR.ElnoNoBoolColumnHeader("Maskenübergreifend", 70);
            boolcol3.Editable = true;
            boolcol3.TrueImage = Properties.Resources.Haken;
            boolcol3.FalseImage = Properties.Resources.Kasten;

            boolcol4 = new CTR.ElnoNoBoolColumnHeader("Pflichtfeld", 70);
            boolcol4.Editable = true;
            boolcol4.TrueImage = Properties.Resources.Haken;
            boolcol4.FalseImage = Properties.Resources.Kasten;

            stringcol1 = new CTR.ElnoNoColumnHeader("CodeFlag");

            // These are appended after the two columns the designer created, so the flag columns
            // start at index 2, which matches the order in which refreshListview adds the bool
            // sub-items.
            lvMaskenfelder.Columns.Add(boolcol);
            lvMaskenfelder.Columns.Add(boolcol3);
            lvMaskenfelder.Columns.Add(boolcol4);
            lvMaskenfelder.Columns.Add(stringcol1);

            // Runs after the extra columns are added, so the formatting pass sees the complete
            // list view.
            GlobalData.Feldformat.Format(this);
        }
        #endregion

        #region Events
        /// <summary>
        /// Raised each time the wizard shows this page, including on return from the field editor,
        /// so the mask name and field list always reflect the current database state.
        /// </summary>
        private void MaskenFelder_SetActive(object sender, CancelEventArgs e)
        {

            SetWizardButtons(WizardButtons.Back | WizardButtons.Next);

            // Assumes the mask row is already set on the shared object by an earlier page;
            // otherwise this line throws.
            lblName.Text = oMaskenObject.Maske["Name"].ToString();

            #region MaskenFelder
            refreshListview();
            #endregion
        }
        /// <summary>
        /// Rebuilds the whole list from the database, so any unsaved reordering in the control is
        /// discarded in favour of the stored order.
        /// </summary>
        void refreshListview()
        {
            lvMaskenfelder.Items.Clear();

            // The reorder buttons stay disabled until a selection change calls setUpDownButtons,
            // even if an item is preselected below.
            btnUp.Enabled = false;
            btnDown.Enabled = false;

            DataTable dt = GlobalData.DB.getFelderByMaskenID(oMaskenObject.MaskenID);

            foreach (DataRow dr in dt.Rows)
            {
                CTR.ElnoNoListViewItem item = new CTR.ElnoNoListViewItem(dr["Name"].ToString());
                item.SubItems.Add(getDatentyp(dr["DatentypCode"].ToString()));

                // Splitter rows get no flag cells at all, so such an item has only the name, type
                // and CodeFlag cells.
                Boolean isSplitter = false;
                if (getDatentyp(dr["DatentypCode"].ToString()) == "Splitter")
                    isSplitter = true;

                if (Convert.ToBoolean(dr["Editierbar"]))
                {
                    if (!isSplitter)
                    {
                        item.SubItems.Add(new CTR.ElnoNoBoolListViewSubItem(true));
                    }
                }
                else
                {
                    if (!isSplitter)
                    {
                        item.SubItems.Add(new CTR.ElnoNoBoolListViewSubItem(false));
                    }
                }

                if (Convert.ToBoolean(dr["Maskenuebergreifend"]))
                {
                    if (!isSplitter)
                    {
                        item.SubItems.Add(new CTR.ElnoNoBoolListViewSubItem(true));
                    }
                }
                else
                {
                    if (!isSplitter)
                    {
                        item.SubItems.Add(new CTR.ElnoNoBoolListViewSubItem(false));
                    }
                }

                if (Convert.ToBoolean(dr["Pflichtfeld"]))
                {
                    if (!isSplitter)
                    {
                        item.SubItems.Add(new CTR.ElnoNoBoolListViewSubItem(true));
                    }
                }
                else
                {
                    if (!isSplitter)
                    {
                        item.SubItems.Add(new CTR.ElnoNoBoolListViewSubItem(false));
                    }
                }

                item.SubItems.Add(dr["CodeFlag"].ToString());

                // Tag and Name carry the row and its ID for the change, delete, move and
                // double-click handlers, which read them back from the selected item.
                item.Tag = dr;
                item.Name = dr["ID"].ToString();

                lvMaskenfelder.Items.Add(item);

                // Reselects the field last edited or chosen, so that on return from page 4 the
                // same field is highlighted; an ID of zero or less selects nothing.
                if (oMaskenObject.MaskenFeldID > 0)
                {
                    if (oMaskenObject.MaskenFeldID == Convert.ToInt32(item.Name))
                        item.Selected = true;
                }

                MaskenFelder_SplitterCheck();
            }
        }

        void MaskenFelder_SplitterCheck()
        {

        }

        /// <summary>
        /// When no mask status is set, cancels the default back step and jumps straight to page 1
        /// instead.
        /// </summary>
        private void MaskenFelder_WizardBack(object sender, WizardPageEventArgs e)
        {
            if (oMaskenObject.aktuellerMaskenStatus == MaskenObjekt.Status.KeinStatus)
            {
                GetWizard().SetActivePage(1);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// When no mask status is set, cancels the default next step and jumps to page 5, skipping
        /// the pages in between.
        /// </summary>
        private void MaskenFelder_WizardNext(object sender, WizardPageEventArgs e)
        {
            if (oMaskenObject.aktuellerMaskenStatus == MaskenObjekt.Status.KeinStatus)
            {
                GetWizard().SetActivePage(5);
                e.Cancel = true;
            }
        }
        #endregion

        #region Eventhandlers
        /// <summary>
        /// Only the status is set; the field editor on page 4 is expected to read Neu and start
        /// with an empty field.
        /// </summary>
        void btnAdd_Click(object sender, EventArgs e)
        {
            oMaskenObject.aktuellerMaskenFeldStatus = MaskenObjekt.Status.Neu;
            GetWizard().SetActivePage(4);
        }
        /// <summary>
        /// Script fields cannot be opened here and only show a message; any other field's ID and
        /// row are stored on the shared object before the switch to page 4.
        /// </summary>
        void btnChange_Click(object sender, EventArgs e)
        {
            if (lvMaskenfelder.SelectedItems.Count > 0)
            {
                DataRow row = (DataRow)lvMaskenfelder.SelectedItems[0].Tag;
                if (getDatentyp(row["DatentypCode"].ToString()).Equals("Script"))
                {
                    MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen534", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen107", GlobalData.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    oMaskenObject.MaskenFeldID = Convert.ToInt32(lvMaskenfelder.SelectedItems[0].Name);
                    oMaskenObject.MaskenFeld = (DataRow)lvMaskenfelder.SelectedItems[0].Tag;
                    oMaskenObject.aktuellerMaskenFeldStatus = MaskenObjekt.Status.Aendern;

                    GetWizard().SetActivePage(4);
                }
            }
            else MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen535", GlobalData.CultureInfo));


        }
        /// <summary>
        /// After confirmation, the relation ID between mask and field is looked up first, because
        /// the permissions are stored against that relation and are removed before the field itself
        /// is detached from the mask.
        /// </summary>
        void btnDelete_Click(object sender, EventArgs e)
        {
            if (lvMaskenfelder.SelectedItems.Count > 0)
            {
                if (MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen536", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen109", GlobalData.CultureInfo), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    DataRow row = (DataRow)lvMaskenfelder.SelectedItems[0].Tag;
                    oMaskenObject.MaskenFeldID = Convert.ToInt32(lvMaskenfelder.SelectedItems[0].Name);
                    oMaskenObject.MaskenFeld = row;

                    int MNFRID = GlobalData.DB.getMasken_Feld_RelationID(oMaskenObject.MaskenID, oMaskenObject.MaskenFeldID);
                    GlobalData.RechteDB.DeleteBerechtigung_Complete(MNFRID, "Feld");
                    GlobalData.DB.deleteFelderfromMaske(oMaskenObject.MaskenFeldID, oMaskenObject.MaskenID);
                    // Reloading from the database makes the list match the stored state and clears
                    // the selection, which also disables Up and Down.
                    refreshListview();
                }
            }
            else MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen537", GlobalData.CultureInfo));


        }

        /// <summary>
        /// Maps a stored type code to its display label by exact, case-sensitive match; any other
        /// code, including null text, gives an empty string. For example, "SPLITTER" gives
        /// "Splitter" and "Splitter" gives "".
        /// </summary>
        string getDatentyp(string Code)
        {
            string strReturn = "";
            switch (Code)
            {
                case "VARCHAR": strReturn = "Text"; break;
                case "BIT": strReturn = "Ja/Nein"; break;
                case "DATETIME": strReturn = "Datum"; break;
                case "Kontakt": strReturn = "Kontakt"; break;
                case "Script": strReturn = "Script"; break;
                case "SPLITTER": strReturn = "Splitter"; break;
            }
            return strReturn;
        }

        /// <summary>
        /// Moves the selection one place up, then re-evaluates the buttons because the item may now
        /// be first.
        /// </summary>
        void btnUp_Click(object sender, EventArgs e)
        {
            MoveListViewItem(lvMaskenfelder, true);
            setUpDownButtons();
        }

        void btnDown_Click(object sender, EventArgs e)
        {
            MoveListViewItem(lvMaskenfelder, false);
            setUpDownButtons();
        }
        /// <summary>
        /// With no selection the buttons keep their current state. For three items, index 0 enables
        /// only Down, index 2 enables only Up, and index 1 enables both.
        /// </summary>
        void setUpDownButtons()
        {
            if (lvMaskenfelder.SelectedItems.Count > 0)
            {
                int index = lvMaskenfelder.SelectedItems[0].Index;
                btnUp.Enabled = true;
                btnDown.Enabled = true;


                if (index.Equals(0) || index.Equals(0)) btnUp.Enabled = false;
                if (index.Equals(lvMaskenfelder.Items.Count - 1) || !(index < lvMaskenfelder.Items.Count)) btnDown.Enabled = false;
            }
        }
        void lvMaskenfelder_SelectedIndexChanged(object sender, EventArgs e)
        {
            setUpDownButtons();
        }

        /// <summary>
        /// Swaps the selected item with its neighbour, both in the database order and in the
        /// control, so that a later refresh shows the same order.
        /// </summary>
        void MoveListViewItem(System.Windows.Forms.ListView lv, bool moveUp)
        {

            DataAccessParameterCollection queryExecutionParameter = new DataAccessParameterCollection();


            int intSelectedIndex = 0;
            ListViewItem lviListViewItem = null;
            ListViewItem curListViewItem = null;
            ListViewItem rplListViewItem = null;
            if (lvMaskenfelder.SelectedItems.Count > 0)
            {
                intSelectedIndex = lv.SelectedItems[0].Index;

                if (moveUp)
                {
                    // Check for first item in list
                    if (intSelectedIndex == 0)
                        return;

                    curListViewItem = lv.SelectedItems[0];
                    rplListViewItem = lv.Items[intSelectedIndex - 1];

                    // Order values are the 1-based list position. Example: moving the item at
                    // index 3 up gives 4, so the item above it (index 2) is stored as 4 and the
                    // moved item as 3.
                    int iReihenfolgeNew = curListViewItem.Index + 1;


                    // Both database updates run before the control changes, so if one throws, the
                    // displayed order stays as it was.
                    GlobalData.DB.updateMasken_Feld_Reihenfolge(Convert.ToInt32((rplListViewItem.Tag as DataRow)["RelationID"].ToString()), iReihenfolgeNew);
                    GlobalData.DB.updateMasken_Feld_Reihenfolge(Convert.ToInt32((curListViewItem.Tag as DataRow)["RelationID"].ToString()), iReihenfolgeNew - 1);




                    // Removing and re-inserting the item clears its selection, so it is selected
                    // again at its new index.
                    lviListViewItem = lv.SelectedItems[0];
                    // Remove selected one from the list
                    lv.Items.Remove(lviListViewItem);
                    // Insert it before its previous
                    // item, in our case it is one level up
                    lv.Items.Insert(intSelectedIndex - 1, lviListViewItem);
                    // Select it again
                    lv.Items[intSelectedIndex - 1].Selected = true;
                }
                else
                {
                    // Check for last item in list
                    if (intSelectedIndex == lv.Items.Count - 1)
                        return;

                    curListViewItem = lv.SelectedItems[0];
                    rplListViewItem = lv.Items[intSelectedIndex + 1];

                    // Example: moving the item at index 3 down gives 4, so the item below it
                    // (index 4) is stored as 4 and the moved item as 5.
                    int iReihenfolgeNew = curListViewItem.Index + 1;



                    GlobalData.DB.updateMasken_Feld_Reihenfolge(Convert.ToInt32((rplListViewItem.Tag as DataRow)["RelationID"].ToString()), iReihenfolgeNew);
                    GlobalData.DB.updateMasken_Feld_Reihenfolge(Convert.ToInt32((curListViewItem.Tag as DataRow)["RelationID"].ToString()), iReihenfolgeNew + 1);




                    lviListViewItem = lv.SelectedItems[0];
                    // Remove selected one from the list
                    lv.Items.Remove(lviListViewItem);
                    // Insert it after its next item
                    lv.Items.Insert(intSelectedIndex + 1, lviListViewItem);
                    // Select this again
                    lv.Items[intSelectedIndex + 1].Selected = true;
                }

                // Focus returns to the list so the moved item stays highlighted and keyboard
                // navigation continues from it.
                lv.Refresh();
                lv.Focus();
            }
        }

        /// <summary>
        /// Toggles a flag from a double-click on a bool cell and stores it for the selected field;
        /// only the Editierbar and Pflichtfeld columns write to the database.
        /// </summary>
        private void lvMaskenfelder_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lvMaskenfelder.SelectedItems.Count > 0)
            {
                ListViewItem.ListViewSubItem currentListViewSubItem = null;
                CTR.ElnoNoListViewItem item = lvMaskenfelder.GetItemAt(e.X, e.Y) as CTR.ElnoNoListViewItem;
                if (item == null) return; int
                curPos = item.Bounds.Left; int i = 0;
                for (; i < lvMaskenfelder.Columns.Count; i++)
                {
                    curPos += lvMaskenfelder.Columns[i].Width;
                    if (curPos > e.X)
                    {
                        curPos -= lvMaskenfelder.Columns[i].Width;
                        // A splitter row has fewer cells than there are columns, so the index may
                        // point past its last cell, and then no cell is taken.
                        currentListViewSubItem
                          = i < item.SubItems.Count ? item.SubItems[
                              i] : null;
                        break;
                    }
                }
                // Clicks to the right of the last column end here.
                if (i >= lvMaskenfelder.Columns.Count) return;
                var col = lvMaskenfelder.Columns[i];
                DataRow SelectedRow = (DataRow)lvMaskenfelder.SelectedItems[0].Tag;
                if (SelectedRow != null)
                {

                    String MaskenfeldID = SelectedRow["ID"].ToString();
                    // Whether the field is shared across masks decides if the other masks that use
                    // it must be counted before Editierbar is changed.
                    bool mu = Convert.ToBoolean(SelectedRow["MaskenUebergreifend"]);

                    if (col.GetType() == typeof(CTR.ElnoNoBoolColumnHeader))
                    {
                        CTR.ElnoNoBoolListViewSubItem boolListViewSubItem = currentListViewSubItem as CTR.ElnoNoBoolListViewSubItem;
                        if (boolListViewSubItem != null)
                        {
                            Boolean val = boolListViewSubItem.BoolValue;
                            CTR.ElnoNoBoolColumnHeader col1 = (CTR.ElnoNoBoolColumnHeader)lvMaskenfelder.Columns[i];
                            if (col1.Text.Equals(boolcol.Text))
                            {

                                // If the field is not shared, the table stays empty, the count
                                // check fails and the value is written directly.
                                DataTable dt = new DataTable();
                                dt.Rows.Clear();
                                if (mu)
                                {
                                    dt = GlobalData.DB.getMaskenByFeldID(Convert.ToInt32(MaskenfeldID));

                                }
                                if (dt.Rows.Count > 1)
                                {
                                    // When more than one mask uses the field, the user is shown
                                    // the count and asked before the change, which affects the
                                    // field everywhere it is used.
                                    DialogResult result = MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen444", GlobalData.CultureInfo) + dt.Rows.Count + GlobalData.ResourceManager.GetString("Autogen445", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen446", GlobalData.CultureInfo),
                                        MessageBoxButtons.YesNo);
                                    if (result == DialogResult.Yes)
                                        GlobalData.DB.alterEditierbarOnFeld(Convert.ToInt32(MaskenfeldID), val);
                                    else
                                    {
                                        // On No, the cell is set back to the opposite of the value
                                        // read, so the display matches what is still stored.
                                        if (val)
                                            val = false;
                                        else
                                            val = true;
                                        boolListViewSubItem.BoolValue = val;
                                    }

                                }
                                else GlobalData.DB.alterEditierbarOnFeld(Convert.ToInt32(MaskenfeldID), val);


                            }
                            else if (col1.Text.Equals(boolcol4.Text))
                            {
                                // Pflichtfeld is stored per mask and field relation, so it is
                                // written without asking about other masks.
                                if (lvMaskenfelder.SelectedIndices.Count > 0)
                                {
                                    GlobalData.DB.alterPflichtfeldOnMasken_FelderByID(oMaskenObject.MaskenID, int.Parse(MaskenfeldID), val);

                                }
                            }

                        }
                    }
                }
            }
        }
        #endregion

        #region UI
        /// <summary>
        /// Standard disposal of the designer-created components, followed by the base page cleanup.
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
        /// Designer-generated layout: it creates the controls, loads their texts and positions from
        /// the resources and wires the click, list and wizard events (SetActive, WizardBack,
        /// WizardNext) used above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaskenFelder));
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnChange = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.gbMaske = new System.Windows.Forms.GroupBox();
            this.lblName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gbMaskenFelder = new System.Windows.Forms.GroupBox();
            this.lvMaskenfelder = new ZenraVo.CTR.ElnoNoListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.gbMaske.SuspendLayout();
            this.gbMaskenFelder.SuspendLayout();
            this.SuspendLayout();
            // 
            // Banner
            // 
            resources.ApplyResources(this.Banner, "Banner");
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnChange
            // 
            resources.ApplyResources(this.btnChange, "btnChange");
            this.btnChange.Name = "btnChange";
            this.btnChange.UseVisualStyleBackColor = true;
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnUp
            // 
            this.btnUp.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnUp.Image = global::ZenraVo.Properties.Resources.BuilderDialog_moveup;
            resources.ApplyResources(this.btnUp, "btnUp");
            this.btnUp.Name = "btnUp";
            this.btnUp.UseVisualStyleBackColor = false;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDown.Image = global::ZenraVo.Properties.Resources.BuilderDialog_movedown;
            resources.ApplyResources(this.btnDown, "btnDown");
            this.btnDown.Name = "btnDown";
            this.btnDown.UseVisualStyleBackColor = false;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // gbMaske
            // 
            this.gbMaske.Controls.Add(this.lblName);
            this.gbMaske.Controls.Add(this.label1);
            resources.ApplyResources(this.gbMaske, "gbMaske");
            this.gbMaske.Name = "gbMaske";
            this.gbMaske.TabStop = false;
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // gbMaskenFelder
            // 
            this.gbMaskenFelder.Controls.Add(this.btnDelete);
            this.gbMaskenFelder.Controls.Add(this.btnAdd);
            this.gbMaskenFelder.Controls.Add(this.btnUp);
            this.gbMaskenFelder.Controls.Add(this.btnDown);
            this.gbMaskenFelder.Controls.Add(this.lvMaskenfelder);
            this.gbMaskenFelder.Controls.Add(this.btnChange);
            resources.ApplyResources(this.gbMaskenFelder, "gbMaskenFelder");
            this.gbMaskenFelder.Name = "gbMaskenFelder";
            this.gbMaskenFelder.TabStop = false;
            // 
            // lvMaskenfelder
            // 
            this.lvMaskenfelder.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lvMaskenfelder.FullRowSelect = true;
            resources.ApplyResources(this.lvMaskenfelder, "lvMaskenfelder");
            this.lvMaskenfelder.MultiSelect = false;
            this.lvMaskenfelder.Name = "lvMaskenfelder";
            this.lvMaskenfelder.OwnerDraw = true;
            this.lvMaskenfelder.UseCompatibleStateImageBehavior = false;
            this.lvMaskenfelder.View = System.Windows.Forms.View.Details;
            this.lvMaskenfelder.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvMaskenfelder_MouseDoubleClick);
            this.lvMaskenfelder.SelectedIndexChanged += new System.EventHandler(this.lvMaskenfelder_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbMaskenFelder);
            this.Controls.Add(this.gbMaske);
            this.Name = "MaskenFelder";
            this.WizardBack += new HuDIvWizard.WizardPageEventHandler(this.MaskenFelder_WizardBack);
            this.WizardNext += new HuDIvWizard.WizardPageEventHandler(this.MaskenFelder_WizardNext);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.MaskenFelder_SetActive);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.Controls.SetChildIndex(this.gbMaske, 0);
            this.Controls.SetChildIndex(this.gbMaskenFelder, 0);
            this.gbMaske.ResumeLayout(false);
            this.gbMaske.PerformLayout();
            this.gbMaskenFelder.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
