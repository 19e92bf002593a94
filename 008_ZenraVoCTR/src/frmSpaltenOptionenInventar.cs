/*
 * Lets a user choose, order and size the columns of an inventory tree view. On load the tree's
 * active columns fill the selected list, and the available list is filled from the database. That
 * list is filtered by the Warengruppe picked in a bound field and by the mask picked in a combo
 * box, which is rebuilt on each Warengruppe change. Moving a column between the two lists carries
 * the same ColumnDefinition object in the item's Tag, so width edits travel with it. OK collects
 * the selected list, in display order, into ListColumnDefinition and raises
 * InventarFrmSpaltenOptionenClosed before closing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using Infralution.Controls.VirtualTree;

using ZenraVo.BLL;
using ZenraVo.CTR;
using ZenraVo.Database;
 
namespace ZenraVo.CTR
{
    public partial class frmSpaltenOptionenInventar : Form
    {
        #region Variables
       
        /// <summary>
        /// Parsed from the string passed to the constructor and used only for the Warengruppe-wide
        /// field query.
        /// </summary>
        private int mBenutzerID;
   
        /// <summary>
        /// Width text of the selected row, captured when the row was selected; the width box falls
        /// back to it when cleared.
        /// </summary>
        private string mSelectedBreite = null;
        /// <summary>
        /// 0 means no specific mask ("Alle" or nothing chosen); set from the combo when a real mask
        /// entry is picked.
        /// </summary>
        private int mSelectedMaskeID;
        /// <summary>
        /// One-shot filter: fillListviewVerfuegbarenSpalten uses it for a Warengruppe-wide query
        /// and then resets it to 0, so later refills fall back to the mask-based queries.
        /// </summary>
        private int mSelectedWarengruppeID;

        /// <summary>
        /// Current mask combo. fillComboBoxMasken replaces it with a new instance on each call, and
        /// fillListviewVerfuegbarenSpalten reads its selected value, so it must exist before that
        /// method runs.
        /// </summary>
        private ComboBox cb;
      
        private VirtualTree vTree = null;
        private Rights mRechte = null;
        private DB mDB = null;
        private WarengruppeDictionary mWarengruppeDictionary = null;
        /// <summary>
        /// Default columns offered as available unless a tree column already has the same name.
        /// </summary>
        private List<ColumnDefinition> mDefaultColumnDefinition = null;
        private HuDatenfeld<Warengruppe> mHuDatenfeldWarengruppe = null;
        /// <summary>
        /// Set once getDefaultColumns has run, so defaults are added only on the first
        /// available-list fill.
        /// </summary>
        private bool isExistDefaultColumns = false;

        /// <summary>
        /// Result list; stays null until OK is pressed.
        /// </summary>
        private List<ColumnDefinition> listColumnDefinition = null;
        
        /// <summary>
        /// Must be set before the form loads; the value "Ansicht : Bestandskontrolle" switches the
        /// locked column from Inventarnummer to WarengruppenID.
        /// </summary>
        private String mAnsichtStatus = null;

        #endregion


        #region "Properties" 

        /// <summary>
        /// Selected columns in display order as collected by OK; read it from the
        /// InventarFrmSpaltenOptionenClosed handler.
        /// </summary>
        public List<ColumnDefinition> ListColumnDefinition
        {
            get { return this.listColumnDefinition; }            
        }

        public string AnsichtStatus
        {
            get { return this.mAnsichtStatus; }
            set { this.mAnsichtStatus = value; }
        }
        #endregion 

        #region "Eventhandler"

        /// <summary>
        /// Raised by OK after ListColumnDefinition is filled and before the form closes; Abbrechen
        /// does not raise it.
        /// </summary>
        public event InventarFrmSpaltenOptionenClosedEventHandler InventarFrmSpaltenOptionenClosed;
        public delegate void InventarFrmSpaltenOptionenClosedEventHandler(object sender, EventArgs e);

        #endregion

        /// <summary>
        /// Stores the collaborators, builds the Warengruppe picker as a mandatory field with no
        /// initial value, and places it at the top of the group box. A non-numeric zBenutzerID
        /// makes Convert.ToInt32 throw.
        /// </summary>
        public frmSpaltenOptionenInventar(WarengruppeDictionary pWarengruppen, Rights pRechte, DB pDB, string zBenutzerID, VirtualTree pTree, 
            List<ColumnDefinition> pDefaultColDef)
        {           
            InitializeComponent();

            mDB = pDB;
            vTree = pTree;
            mRechte = pRechte;
            mWarengruppeDictionary = pWarengruppen;
            mDefaultColumnDefinition = pDefaultColDef;
            mBenutzerID = Convert.ToInt32(zBenutzerID);

            mHuDatenfeldWarengruppe = new HuDatenfeld<Warengruppe>();
            mHuDatenfeldWarengruppe.ColorControl = SystemColors.Control;
            mHuDatenfeldWarengruppe.Pflichtfeld = true;
            mHuDatenfeldWarengruppe.ColorPflichtfeld1 = Color.White;
            mHuDatenfeldWarengruppe.ColorPflichtfeld2 = Color.FromArgb(255, 255, 128);
            mHuDatenfeldWarengruppe.Bezeichnung = "Warengruppe";

            mHuDatenfeldWarengruppe.UserRights = mRechte;
            mHuDatenfeldWarengruppe.Stammdaten = mWarengruppeDictionary;

            mHuDatenfeldWarengruppe.Size = new System.Drawing.Size(463, 21);
            mHuDatenfeldWarengruppe.bindControl(null);

            // Any pick in this field rebuilds the mask combo and the available list through
            // ctrlWG_HasChanged.
            mHuDatenfeldWarengruppe.HasChanged += new HuDatenfeld<Warengruppe>.HasChangedEventHandler
                (ctrlWG_HasChanged);

            mHuDatenfeldWarengruppe.Location = new System.Drawing.Point(48, 29);         
            gbSpalten.Controls.Add(mHuDatenfeldWarengruppe);

            // An inactive Warengruppe is flagged but still accepted; an active one clears the
            // flag.
            if (mHuDatenfeldWarengruppe.Wert != null)
            {
                if (!mHuDatenfeldWarengruppe.Wert.Aktiv)
                {
                    mHuDatenfeldWarengruppe.setErrorSign(true, "Die gewählte Warengruppe ist nicht aktiv");
                }
                else
                {
                    mHuDatenfeldWarengruppe.setErrorSign(false, "Die gewählte Warengruppe ist nicht aktiv");
                }                
            }

            ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this);
        }

        #region "Methods"

         /// <summary>
         /// Resets the selection state and fills the lists. The order matters: fillComboBoxMasken
         /// creates cb, which fillListviewVerfuegbarenSpalten reads. The selected list must also be
         /// filled before the final available-list fill, because saveFeldIDs excludes fields
         /// already selected.
         /// </summary>
         private void frmSpaltenOptionenInventar_Load(object sender, EventArgs e)
         {
            mHuDatenfeldWarengruppe.bindControl(null);           
            mSelectedWarengruppeID = 0;
            mSelectedBreite = null;
            txtBreite.Text = "100";
            txtBreite.Enabled = false;

            mSelectedMaskeID = 0;

            fillComboBoxMasken();
            fillListviewAusgewaeltenSpalten();
            fillListviewVerfuegbarenSpalten();
        }

        /// <summary>
        /// set/get Warengruppen
        /// </summary>
        public ZenraVo.BLL.WarengruppeDictionary Warengruppen
        {
            get { return mWarengruppeDictionary; }
            // Also hands the new dictionary to the picker so its choices follow the property.
            set
            {
                mWarengruppeDictionary = value;
                mHuDatenfeldWarengruppe.Stammdaten = mWarengruppeDictionary;
            }
        }

        // Message ausgeben wegen WG ist nicht aktiv
        private void ctrlWG_HasChanged(object sender, EventArgs e)
        {
            // A new Warengruppe voids any earlier mask choice, so the mask filter is cleared
            // before the combo is rebuilt.
            mSelectedMaskeID = 0;
           
            if (mHuDatenfeldWarengruppe.Wert != null)
            {
                if (!mHuDatenfeldWarengruppe.Wert.Aktiv)
                {
                    mHuDatenfeldWarengruppe.setErrorSign(true, "Die gewählte Warengruppe ist nicht aktiv");
                }
                else
                {
                    mHuDatenfeldWarengruppe.setErrorSign(false, "Die gewählte Warengruppe ist nicht aktiv");
                }
               
                // Becomes the one-shot filter consumed by the available-list fill that
                // fillComboBoxMasken triggers.
                mSelectedWarengruppeID = mHuDatenfeldWarengruppe.Wert.ID;
                fillComboBoxMasken();
            }
            else
            { 
                mSelectedWarengruppeID = 0;             
                fillComboBoxMasken();
            }
        }       

        #region "ComboboxMasken" 

        /// <summary>
        /// Rebuilds the mask combo. It removes every ComboBox from the group box, then loads the
        /// masks of the chosen Warengruppe, or with none chosen the special masks for all
        /// Warengruppen the user is entitled to. With rows the combo lists "Alle" (0), each mask by
        /// ID, then "Stammdaten" (-2). With no rows it is added empty, and its null SelectedValue
        /// converts to mask 0.
        /// </summary>
        private void fillComboBoxMasken()
        {
            ComboBox mComboBoxMaske = setComboBoxMaske();
            // Saved because the new combo's SelectedValueChanged handler can call
            // fillListviewVerfuegbarenSpalten, which sets the Warengruppe ID back to 0; it is
            // restored before the explicit refill below.
            int selectedWarengruppeID = mSelectedWarengruppeID;

            // clean control
            foreach (Control ctrl in gbSpalten.Controls)
            {                
                if (ctrl.GetType() == mComboBoxMaske.GetType()) gbSpalten.Controls.Remove(ctrl);
            }

            DataTable tb = new DataTable();

            if (mSelectedWarengruppeID > 0)
                tb = mDB.getMaskenByWarengruppe(mSelectedWarengruppeID);
            else
                tb = mDB.GetspecialMaske(mWarengruppeDictionary.get_Values_Berechtigt(mRechte));
   
            List<ComboBoxItem> NewSource = new List<ComboBoxItem>();

            if (tb.Rows.Count > 0)
            {
                NewSource.Add(new ComboBoxItem("------------- Alle --------------------------", 0));

                for (int i = 0; i < tb.Rows.Count; i++)
                {
                    string maskeName = Convert.ToString(tb.Rows[i]["Name"]);
                    long maskeID = Convert.ToInt64(tb.Rows[i]["ID"]);
                    NewSource.Add(new ComboBoxItem(maskeName, maskeID));
                }
                //Stammdaten hinzufügen
                NewSource.Add(new ComboBoxItem("Stammdaten", -2));

                mComboBoxMaske.DataSource = NewSource;
                mComboBoxMaske.DisplayMember = "Display";
                mComboBoxMaske.ValueMember = "Value";
            }

            gbSpalten.Controls.Add(mComboBoxMaske);           
            mSelectedWarengruppeID = selectedWarengruppeID;
            fillListviewVerfuegbarenSpalten();
        }
        /// <summary>
        /// Creates a fresh drop-down-only combo at the fixed mask position and wires its value
        /// handler; the instance is also kept in cb.
        /// </summary>
        private ComboBox setComboBoxMaske()
        {
            cb = new ComboBox();            
            cb.DropDownStyle = ComboBoxStyle.DropDownList;
            cb.FormattingEnabled = true;
            cb.Location = new Point(97, 73);
            cb.Name = "cbMaske";
            cb.Size = new System.Drawing.Size(338, 21);
            cb.TabIndex = 2;
            cb.SelectedValueChanged += new EventHandler(cb_SelectedValueChanged);
            return cb;
        }
        /// <summary>
        /// Value -2 ("Stammdaten") keeps only available entries whose mask resolves to "Stammdaten"
        /// (MaskeID 0 or less) and leaves mSelectedMaskeID unchanged. Any other value picks a mask,
        /// where index 0 ("Alle") means 0, and refills the available list.
        /// </summary>
        private void cb_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cb.SelectedValue != null)
            {
                if (Convert.ToInt32(cb.SelectedValue).Equals(-2))
                {
                    foreach (ListViewItem itm in lvVerfügbareSpalten.Items)
                    {
                        ColumnDefinition fvc = (ColumnDefinition)itm.Tag;
                        string maskeName = getMaskeName(fvc.MaskeID);

                        if (!maskeName.Equals("Stammdaten")) lvVerfügbareSpalten.Items.Remove(itm);
                    }
                }
                else
                {
                    if (cb.SelectedIndex > 0) mSelectedMaskeID = Convert.ToInt32(cb.SelectedValue);
                    else mSelectedMaskeID = 0;
                    fillListviewVerfuegbarenSpalten();
                }
            }
        }

        #endregion

        #region "VerfuegbareSpalten"
        /// <summary>
        /// FeldDefinitionIDs of all selected columns, used to keep them out of the available list;
        /// Stammdaten entries contribute 0.
        /// </summary>
        private List<int> saveFeldIDs()
        {
            List<int> lst = new List<int>();
            foreach (ListViewItem item in lvAusgewaeltenSpalten.Items)
            {
                ColumnDefinition fvc = (ColumnDefinition)item.Tag;
                lst.Add(fvc.FeldDefinitionID);
            }

            return lst;
        }
        /// <summary>
        /// Refills the available list. With a Warengruppe set it loads the fields of all its masks
        /// for this user and consumes the filter. Otherwise a chosen mask gives its fields ordered
        /// by name, and no mask gives the fields of the special masks for all entitled
        /// Warengruppen.
        /// </summary>
        private void fillListviewVerfuegbarenSpalten()
        {
            List<int> lst = saveFeldIDs();

            int MaskenID = Convert.ToInt32(cb.SelectedValue);

            DataTable tb = new DataTable();

            if (mSelectedWarengruppeID > 0)
            {               
                tb = mDB.GetFeldByMaskenFromWarengruppe(mBenutzerID, mSelectedWarengruppeID);
                
                mSelectedWarengruppeID = 0;
            }
            else
            {
                if (mSelectedMaskeID > 0) tb = mDB.getFelderByMaskenIDOrderByName(MaskenID);
                else tb = mDB.GetSpecialMaskeByFeld(mWarengruppeDictionary.get_Values_Berechtigt(mRechte));
            }
            
            // clean ListView 
            foreach(ListViewItem itm in lvVerfügbareSpalten.Items)
            {
                ColumnDefinition fvc = (ColumnDefinition)itm.Tag;
                // Mask-based entries are cleared before reloading; Stammdaten entries (MaskeID 0
                // or less), such as the defaults, stay in place.
                string maskeName = getMaskeName(fvc.MaskeID);

                if (!maskeName.Equals("Stammdaten")) lvVerfügbareSpalten.Items.Remove(itm);
            }

            if (tb.Rows.Count > 0)
            {
                foreach (DataRow dr in tb.Rows)
                {
                    // Fields already in the selected list are skipped.
                    if (!lst.Contains(Convert.ToInt32(dr["ID"])))
                    {                      
                        // Column key is "FeldID;MaskeID", e.g. field 12 on mask 5 gives "12;5",
                        // the same form fillListviewAusgewaeltenSpalten splits out of DataField;
                        // new entries get width 100.
                        string col = Convert.ToInt32(dr["ID"]) + ";" + Convert.ToInt32(dr["MaskeID"]);

                        ColumnDefinition fvc = getColumnDefinitionClass(Convert.ToInt32(dr["ID"]), col, Convert.ToInt32(dr["MaskeID"]), 
                            100);

                        // Groups are keyed by the MaskeID text and created on first use, headed by
                        // the mask name.
                        ListViewGroup lvg = lvVerfügbareSpalten.Groups[fvc.MaskeID.ToString()];
                        if (lvg == null)
                        {
                            lvg = new ListViewGroup(fvc.MaskeID.ToString(),getMaskeName( fvc.MaskeID ));
                            lvVerfügbareSpalten.Groups.Add(lvg);
                        }

                        ListViewItem lvi = new ListViewItem(dr["Name"].ToString(), lvg);
                        lvi.Tag = fvc;
                        lvVerfügbareSpalten.Items.Add(lvi);

                    }
                }
            }

            // Defaults are added only on the first fill; later refills keep them because the
            // cleanup above spares Stammdaten entries.
            if (!isExistDefaultColumns) getDefaultColumns();
        }
       
        /// <summary>
        /// Adds each default column whose ColumnName is not the Name of any tree column, labelled
        /// with its Caption and grouped by mask, then marks defaults as done even if there were
        /// none.
        /// </summary>
        private void getDefaultColumns()
        {
            //Die ColumnName aus der Virtual TreeView
            List<string> lst = new List<string>();                          
                foreach (Column col in vTree.Columns)
                {                    
                    lst.Add(col.Name);
                }                 

            if (mDefaultColumnDefinition.Count > 0)
                {
                    foreach (ColumnDefinition fvc in mDefaultColumnDefinition)
                    {
                        if (!lst.Contains(fvc.ColumnName))
                        {                            
                            ListViewGroup lvg = lvVerfügbareSpalten.Groups[fvc.MaskeID.ToString()];
                            string label = fvc.Caption;

                            if (lvg == null)
                            {
                                lvg = new ListViewGroup(fvc.MaskeID.ToString(), getMaskeName(fvc.MaskeID));
                                lvVerfügbareSpalten.Groups.Add(lvg);
                            }

                            ListViewItem lvi = new ListViewItem(label, lvg);
                            lvi.Tag = fvc;
                            lvVerfügbareSpalten.Items.Add(lvi);

                        }
                    }                
                }

            isExistDefaultColumns = true;
        }
        
        /// <summary>
        /// Wraps the IDs and width in a new ColumnDefinition and sets its ColumnName; Caption is
        /// not set here.
        /// </summary>
        private ColumnDefinition getColumnDefinitionClass(int zFeldDefinitionID, string zColumnName,int zMaskeID,int zWidth)
        {
            ColumnDefinition fvc = new ColumnDefinition(zFeldDefinitionID, zMaskeID, zWidth);           
            fvc.ColumnName = zColumnName;           

            return fvc;
        }       
     
        #endregion

        /// <summary>
        /// Selecting an available entry enables only Add and disables the controls acting on the
        /// selected list; Add stays off if that very item is already in the selected list.
        /// </summary>
        private void lvVerfügbareSpalten_SelectedIndexChanged(object sender, EventArgs e)
        {            
            if (lvVerfügbareSpalten.SelectedItems.Count > 0)
            {
                btnSpaltenHinfuegen.Enabled = true;
                btnSpaltenLoeschen.Enabled = false;
                btnUp.Enabled = false;
                btnDown.Enabled = false;

                txtBreite.Enabled = false;
                if (lvAusgewaeltenSpalten.Items.Contains(lvVerfügbareSpalten.SelectedItems[0]))
                    btnSpaltenHinfuegen.Enabled = false;


            }
            else
            {               
                btnSpaltenHinfuegen.Enabled = false;              
            }
        }

        #region "AusgewählteSpalten"

        /// <summary>
        /// Rebuilds the selected list from the tree's active columns in tree order. A DataField
        /// "12;5" splits at the first ';' into field "12" and mask "5", shows the mask name and
        /// keeps the full DataField as ColumnName. Any other DataField is a Stammdaten column with
        /// IDs 0 and the column Name as ColumnName. Subitems hold caption and width.
        /// </summary>
        private void fillListviewAusgewaeltenSpalten()
        {
            lvAusgewaeltenSpalten.Items.Clear();

            // True unless the view is "Ansicht : Bestandskontrolle"; decides which column is shown
            // as locked.
            bool empty = true;
            if (mAnsichtStatus != null)
                if (mAnsichtStatus.Equals("Ansicht : Bestandskontrolle")) empty = false;

            foreach (Column col in vTree.Columns)
            {
                string id = null;
                string mid = null;

                if (col.Active)
                {
                    ListViewItem lvi = null;

                    if (col.DataField.Contains(";"))
                    {
                        string zCoulumnName = col.DataField;                       
                        
                        string q = zCoulumnName;                        
                        int idx = zCoulumnName.IndexOf(";");                        
                        id = zCoulumnName.Substring(0, idx);                        
                        mid = q.Remove(0, (id.Length + 1));

                                               
                        lvi = new ListViewItem(getMaskeName(Convert.ToInt32(mid)));
                        lvi.Tag = getColumnDefinitionClass(Convert.ToInt16(id),col.DataField,Convert.ToInt16(mid),col.Width);
                    }
                    else
                    {
                        lvi = new ListViewItem("Stammdaten");
                        lvi.Tag = getColumnDefinitionClass(0, col.Name, 0, col.Width);
                    }

                    lvi.SubItems.Add(col.Caption);

                    // Locked columns are drawn bold gray: Inventarnummer normally, WarengruppenID
                    // in Bestandskontrolle; the matching button rules are in
                    // lvAusgewaeltenSpalten_SelectedIndexChanged_1.
                    if (col.DataField.Equals("Inventarnummer") & empty)
                    {
                        lvi.Font = new Font(lvi.Font, lvi.Font.Style | FontStyle.Bold);
                        lvi.ForeColor = Color.Gray;
                    }

                    if (col.DataField.Equals("WarengruppenID") && !empty)
                    {
                        lvi.Font = new Font(lvi.Font, lvi.Font.Style | FontStyle.Bold);
                        lvi.ForeColor = Color.Gray;
                    }

                    lvi.SubItems.Add(col.Width.ToString());                   

                    lvAusgewaeltenSpalten.Items.Add(lvi);
                }                               
            }
        }

        /// <summary>
        /// Needs a selected row. Rows 0 and 1 can't move up, so Up never brings anything into the
        /// first position, and the last row can't move down. With 5 rows, index 1 allows Down only
        /// and index 4 allows Up only.
        /// </summary>
        private void setUpDownButtons()
        {
            int idx = lvAusgewaeltenSpalten.SelectedItems[0].Index;
            int i = lvAusgewaeltenSpalten.Items.Count;

            btnUp.Enabled = true;
            btnDown.Enabled = true;

            if (idx.Equals(0) || idx.Equals(1)) btnUp.Enabled = false;
            if (idx.Equals(i - 1) || !(idx < i)) btnDown.Enabled = false;
        }


        /// <summary>
        /// Moves the selected available entry to the end of the selected list, sharing its
        /// ColumnDefinition. A field with a nonzero MaskeID whose FeldDefinitionID is already
        /// selected is refused with a notice; Stammdaten fields (MaskeID 0) skip that check.
        /// </summary>
        private void btnSpaltenHinfuegen_Click(object sender, EventArgs e)
        {
            if (lvVerfügbareSpalten.SelectedItems.Count > 0)
            {                
                ColumnDefinition fvc = ((ColumnDefinition)lvVerfügbareSpalten.SelectedItems[0].Tag);                
                fvc = ((ColumnDefinition)lvVerfügbareSpalten.SelectedItems[0].Tag);

                foreach (ListViewItem itm in lvAusgewaeltenSpalten.Items)
                {               
                    ColumnDefinition ausgewaehltenfvc = ((ColumnDefinition)itm.Tag);
                    if (ausgewaehltenfvc != null)
                    {
                        if (ausgewaehltenfvc.FeldDefinitionID == fvc.FeldDefinitionID && fvc.MaskeID != 0)
                        {
                            MessageBox.Show("Diese Spalte ist maskenübergreifend definiert und wurde bereits hinzugefügt.", "Hinweis", 
                               MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            
                            return;
                        }
                    }
                   
                }

                ListViewItem lvi = new ListViewItem(getMaskeName(fvc.MaskeID));
                lvi.Tag = fvc;
                lvi.SubItems.Add(lvVerfügbareSpalten.SelectedItems[0].Text);
                lvi.SubItems.Add(fvc.Width.ToString());
                lvi.Selected = true;
                lvi.Focused = true;
                lvAusgewaeltenSpalten.Items.Add(lvi);

                // Removes only the first available entry matching field ID, mask ID and Caption,
                // then stops.
                foreach (ListViewItem itm in lvVerfügbareSpalten.Items)
                {
                    ColumnDefinition fvct = ((ColumnDefinition)itm.Tag);
                    if (fvct != null)
                    {
                        if (fvct.FeldDefinitionID == fvc.FeldDefinitionID && fvct.MaskeID == fvc.MaskeID &&
                            fvct.Caption.Equals(fvc.Caption))
                        {
                            lvVerfügbareSpalten.Items.Remove(itm);
                            break;
                        }
                    }
                }               
            }
        }

        /// <summary>
        /// Positive IDs look up the mask row in the database and return its second column. 0 and
        /// negatives, including the -2 combo value, give "Stammdaten".
        /// </summary>
        private string getMaskeName(int MaskeID)
        {
            string maske = null;

            if (MaskeID > 0)
            {
                DataRow tbr = mDB.getMaskeByMaskenID(MaskeID);
                maske = tbr[1].ToString();
            }
            else
            {
                maske = "Stammdaten";
            }
          
            return maske;
        }

        #endregion

        /// <summary>
        /// Returns the selected column to the available list under its mask group, labelled with
        /// its caption and keeping its ColumnDefinition and width, then removes it from the
        /// selected list. The width box is reset and disabled; with no row selected, its
        /// TextChanged handler writes nothing back.
        /// </summary>
        private void btnSpaltenLoeschen_Click(object sender, EventArgs e)
        {
            ColumnDefinition fvc = null;
            if (lvAusgewaeltenSpalten.SelectedItems.Count > 0)
            {
                ListViewItem lvi = null;

                fvc = ((ColumnDefinition)lvAusgewaeltenSpalten.SelectedItems[0].Tag);

                ListViewGroup lvg = lvVerfügbareSpalten.Groups[fvc.MaskeID.ToString()];
                if (lvg == null)
                {
                    lvg = new ListViewGroup(fvc.MaskeID.ToString(), getMaskeName(fvc.MaskeID));
                    lvVerfügbareSpalten.Groups.Add(lvg);
                }

                lvi = new ListViewItem(lvAusgewaeltenSpalten.SelectedItems[0].SubItems[1].Text, lvg);
                lvi.Tag = fvc;
                lvVerfügbareSpalten.Items.Add(lvi);

                lvAusgewaeltenSpalten.Items.Remove(lvAusgewaeltenSpalten.SelectedItems[0]);

                txtBreite.Text = "100";
                txtBreite.Enabled = false;
                btnDown.Enabled = false;
                btnUp.Enabled = false;              
            }
        }

        /// <summary>
        /// MoveListViewItem refuses the same positions that setUpDownButtons disables, and the
        /// buttons are recomputed for the moved row.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            MoveListViewItem(ref lvAusgewaeltenSpalten, true);
            setUpDownButtons();
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            MoveListViewItem(ref lvAusgewaeltenSpalten, false);
            setUpDownButtons();
        }
             
        /// <summary>
        /// Removes the selected item, reinserts it one place up or down and reselects it at its new
        /// index; e.g. up from index 3 reinserts at 2. Up from index 0 or 1 and down from the last
        /// index do nothing.
        /// </summary>
        private void MoveListViewItem(ref ListView lv, bool moveUp)
        {
            ListViewItem lvi;
            int nidx = lv.SelectedItems[0].Index;


            if (moveUp)
            {
                if (nidx == 0 || nidx == 1) return;
                lvi = lv.SelectedItems[0];
                lv.Items.Remove(lvi);
                lv.Items.Insert(nidx - 1, lvi);

                lv.Items[nidx - 1].Selected = true;
            }
            else
            {
                if (nidx == lv.Items.Count - 1) return;
                lvi = lv.SelectedItems[0];
                lv.Items.Remove(lvi);
                lv.Items.Insert(nidx + 1, lvi);
                lv.Items[nidx + 1].Selected = true;             
            }

            lv.Refresh();
            lv.Focus();
        }

        /// <summary>
        /// Writes the typed width into the selected row's width subitem and its ColumnDefinition.
        /// An empty box restores the width captured at selection: clearing a row selected at 120
        /// puts 120 back. Typed input is digits only with at most 4 characters.
        /// </summary>
        private void txtBreite_TextChanged(object sender, EventArgs e)
        {
            if (lvAusgewaeltenSpalten.SelectedIndices.Count > 0)
            {
                int idx = lvAusgewaeltenSpalten.SelectedItems[0].Index;

                ColumnDefinition fvc = ((ColumnDefinition)lvAusgewaeltenSpalten.SelectedItems[0].Tag);

                if (!txtBreite.Text.Equals(""))
                {
                    lvAusgewaeltenSpalten.Items[idx].SubItems[2].Text = txtBreite.Text;
                    fvc.Width = Convert.ToInt32(txtBreite.Text);
                    lvAusgewaeltenSpalten.Items[idx].Tag = fvc;
                }
                else
                {
                    fvc.Width = Convert.ToInt32(mSelectedBreite);
                    lvAusgewaeltenSpalten.Items[idx].SubItems[2].Text = mSelectedBreite;
                    lvAusgewaeltenSpalten.Items[idx].Tag = fvc;
                }
            }
        }

        /// <summary>
        /// While a row is selected, only digits and backspace (char 8) get through and other keys
        /// are swallowed. KeyPress runs before the box text changes, so the width copied here is
        /// the text before the keystroke; TextChanged then writes the new one.
        /// </summary>
        private void txtBreite_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (lvAusgewaeltenSpalten.SelectedIndices.Count > 0)
            {
                int idx = lvAusgewaeltenSpalten.SelectedItems[0].Index;
                if (Char.IsDigit(e.KeyChar) || e.KeyChar.Equals((char)8))
                {
                    if (lvAusgewaeltenSpalten.SelectedIndices.Count > 0)
                    {
                        if (!txtBreite.Text.Equals("")) lvAusgewaeltenSpalten.Items[idx].SubItems[2].Text = txtBreite.Text;
                        else lvAusgewaeltenSpalten.Items[idx].SubItems[2].Text = mSelectedBreite;
                    }
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        #region "OK/Abbrechen" 

        /// <summary>
        /// Collects the selected list's ColumnDefinitions in display order, so moves up and down
        /// define column order, then notifies the caller and closes.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            listColumnDefinition = new List<ColumnDefinition>();

            foreach (ListViewItem itm in lvAusgewaeltenSpalten.Items)
            {
                ColumnDefinition fvc = ((ColumnDefinition)itm.Tag);               
                listColumnDefinition.Add(fvc);               
            }
            
            if (InventarFrmSpaltenOptionenClosed != null) InventarFrmSpaltenOptionenClosed(this, EventArgs.Empty);
            
            this.Close();            
        }

        /// <summary>
        /// Closes without filling ListColumnDefinition or raising the event.
        /// </summary>
        private void btnClosed_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        /// <summary>
        /// Loads the selected row's width into the box and enables it. The locked column
        /// (Inventarnummer with MaskeID 0, or WarengruppenID in Bestandskontrolle) can't be moved
        /// or removed. Any other row enables Remove, sets up/down by position and disables Add.
        /// </summary>
        private void lvAusgewaeltenSpalten_SelectedIndexChanged_1(object sender, EventArgs e)
        {   
            bool empty = true;
            if (mAnsichtStatus != null)
                if (mAnsichtStatus.Equals("Ansicht : Bestandskontrolle")) empty = false;

            if (lvAusgewaeltenSpalten.SelectedItems.Count > 0)
            {
                ColumnDefinition fvc = ((ColumnDefinition)lvAusgewaeltenSpalten.SelectedItems[0].Tag);

                mSelectedBreite = lvAusgewaeltenSpalten.SelectedItems[0].SubItems[2].Text;
                txtBreite.Text = mSelectedBreite;
                txtBreite.Enabled = true;

                if ((fvc.ColumnName.Equals("Inventarnummer") && fvc.MaskeID.Equals(0)) & empty)
                {
                    btnDown.Enabled = false;
                    btnUp.Enabled = false;
                    btnSpaltenLoeschen.Enabled = false;
                }
                else if (fvc.ColumnName.Equals("WarengruppenID") && !empty)
                {
                    btnDown.Enabled = false;
                    btnUp.Enabled = false;
                    btnSpaltenLoeschen.Enabled = false;
                }
                else
                {                  
                    btnSpaltenLoeschen.Enabled = true;                    
                    btnSpaltenHinfuegen.Enabled = false;                   
                    setUpDownButtons();
                }                
            }
            else
            {              
                // With no selection only Remove is disabled; the up/down buttons keep their last
                // state.
                btnSpaltenLoeschen.Enabled = false;               
            }
        }
        #endregion
    }
}
