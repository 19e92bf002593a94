/*
 * Lets the user pick which columns a VirtualTree shows for personnel groups, and their order and
 * width. The left list holds available fields grouped by form (Maske) and the right list holds
 * chosen columns. Load builds a runtime personnel-group picker and a form combo box, fills the
 * available fields from the database for the selected group and form, and lists the tree's active
 * columns as chosen. Add, remove, move and width edits change only the two lists and the
 * ColumnDefinition objects in their item tags. OK copies the chosen tags into ListColumnDefinition
 * and raises the closed event, so a caller reads the result inside its handler.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using Infralution.Controls.VirtualTree;

using ZenraVo.DAL;
using ZenraVo.BLL;
using ZenraVo.CTR.validation;

namespace ZenraVo.CTR
{
    public partial class frmSpaltenOptionenPersonalgruppen : Form
    {
        private string BenutzerID = null;
        Rights pRechte;
        VirtualTree vTree = null;
        /// <summary>
        /// Form filter passed to getFeldDefinitionIntersectionMaske; 0 means all forms. Set by the
        /// form combo box and reset to 0 whenever the personnel group changes.
        /// </summary>
        int mSelectedMaskeID = 0;
        /// <summary>
        /// Width text of the chosen column at the moment it was selected; written back when the
        /// width box is emptied.
        /// </summary>
        string mSelectedBreite = null;
        /// <summary>
        /// Selected personnel group ID; 0 means none, in which case forms are loaded without a
        /// group filter.
        /// </summary>
        int mSelectedPersonalgruppeID = 0;
        PersonalSpaltenOptionenDB mDB = null;
        DataAccessSQLClient DAL = null;
        PersonalgruppeDictionary personalgruppen;
        HuDatenfeld<Personalgruppe> huDatenfeldPersonalgruppen = null;
        /// <summary>
        /// Set after the default columns have been offered once, so later refills of the available
        /// list do not add them again.
        /// </summary>
        bool isExistDefaultColumns = false;
        /// <summary>
        /// Stays null until OK is pressed; then it holds the chosen definitions in list order.
        /// </summary>
        List<ColumnDefinition> listColumnDefinition = null;
        /// <summary>
        /// Supplied by the caller; each entry whose ColumnName is not already a tree column is
        /// offered as an available column.
        /// </summary>
        List<ColumnDefinition> mDefaultColumnDefinition = null;

        /// <summary>
        /// Result of the dialog, meant to be read in the PersonalgruppenFrmSpaltenOptionenClosed
        /// handler, which runs after the list is built.
        /// </summary>
        public List<ColumnDefinition> ListColumnDefinition
        {
            get
            {
                return listColumnDefinition;
            }
        }

        /// <summary>
        /// Raised only by OK, after ListColumnDefinition is filled and before the form closes;
        /// Cancel does not raise it.
        /// </summary>
        public event PersonalgruppenFrmSpaltenOptionenClosedEventHandler PersonalgruppenFrmSpaltenOptionenClosed;
        public delegate void PersonalgruppenFrmSpaltenOptionenClosedEventHandler(object sender, EventArgs e);


        /// <summary>
        /// Only stores its arguments and builds the database helper on the given connection; no
        /// data is loaded until Load. The language switch runs after InitializeComponent so the
        /// controls it translates already exist.
        /// </summary>
        public frmSpaltenOptionenPersonalgruppen(PersonalgruppeDictionary pPersonalgruppeDictionary, Rights pRechte, DataAccessSQLClient pDal, string pBenutzerID, VirtualTree pTree, List<ColumnDefinition> pDefaultColumnDefinition)
        {
            InitializeComponent();

            DAL = pDal;
            vTree = pTree;
            this.pRechte = pRechte;
            BenutzerID = pBenutzerID;
            personalgruppen = pPersonalgruppeDictionary;
            mDefaultColumnDefinition = pDefaultColumnDefinition;

            mDB = new PersonalSpaltenOptionenDB(DAL);

            Sprache.clsSprache.changeLanguage(this);
        }
        /// <summary>
        /// Resets selection state and the width box to their start values, then fills everything in
        /// a fixed order. The group picker comes first because fillDatenfeldMasken reads
        /// mSelectedPersonalgruppeID, and the form combo box must exist before
        /// fillListviewVerfuegbarenSpalten reads cbMaske.
        /// </summary>
        private void frmSpaltenOptionenPersonalgruppen_Load(object sender, EventArgs e)
        {
            mSelectedMaskeID = 0;
            mSelectedBreite = null;
            mSelectedPersonalgruppeID = 0;
            txtBreite.Enabled = false;
            txtBreite.Text = "100";
            setDatenfeldPersonalgruppen();
            huDatenfeldPersonalgruppen.bindControl(null);

            fillDatenfeldMasken();
            fillListviewVerfuegbarenSpalten();
            fillListviewAusgewaeltenSpalten();
        }
        /// <summary>
        /// Creates the personnel-group picker in code, places it in the group box and hooks
        /// HasChanged, so choosing a group reloads forms and available fields.
        /// </summary>
        private void setDatenfeldPersonalgruppen()
        {
            huDatenfeldPersonalgruppen = new HuDatenfeld<Personalgruppe>();
            huDatenfeldPersonalgruppen.ColorControl = Color.FromArgb(0, 89, 155); 
            huDatenfeldPersonalgruppen.Pflichtfeld = true;
            huDatenfeldPersonalgruppen.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            huDatenfeldPersonalgruppen.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(255, 255, 128);
            huDatenfeldPersonalgruppen.Bezeichnung = "Personalgruppen";
            huDatenfeldPersonalgruppen.UserRights = pRechte;
            huDatenfeldPersonalgruppen.Stammdaten = personalgruppen;
            huDatenfeldPersonalgruppen.Size = new System.Drawing.Size(463, 21);
            huDatenfeldPersonalgruppen.bindControl(null);
            huDatenfeldPersonalgruppen.HasChanged += new HuDatenfeld<Personalgruppe>.HasChangedEventHandler(ctrlWG_HasChanged);
            huDatenfeldPersonalgruppen.Location = new System.Drawing.Point(48, 29);
            gbSpalten.Controls.Add(huDatenfeldPersonalgruppen);
            // With a value present, the error sign is shown when that group is not Aktiv and
            // cleared otherwise; with no value nothing is changed.
            if (huDatenfeldPersonalgruppen.Wert != null)
            {
                if (!huDatenfeldPersonalgruppen.Wert.Aktiv)
                {
                    huDatenfeldPersonalgruppen.setErrorSign(true, "Die gewählte Warengruppe ist nicht aktiv");
                }
                else
                {
                    huDatenfeldPersonalgruppen.setErrorSign(false, "Die gewählte Warengruppe ist nicht aktiv");
                }
            }
        }

        /// <summary>
        /// The setter also pushes the dictionary into the picker, so it can only be used after Load
        /// has created huDatenfeldPersonalgruppen.
        /// </summary>
        public PersonalgruppeDictionary Personalgruppen
        {
            get { return personalgruppen; }
            set
            {
                personalgruppen = value;
                huDatenfeldPersonalgruppen.Stammdaten = personalgruppen;
            }
        }

        /// <summary>
        /// A group change always resets the form filter to all forms, records the group ID (0 when
        /// the picker is cleared) and rebuilds the form combo box and the available list. The
        /// chosen list is left as it is.
        /// </summary>
        private void ctrlWG_HasChanged(Object sender, EventArgs e)
        {
            mSelectedMaskeID = 0;
            if (huDatenfeldPersonalgruppen.Wert != null)
            {
                mSelectedPersonalgruppeID = Convert.ToInt32(huDatenfeldPersonalgruppen.Wert.ID);
                fillDatenfeldMasken();
                fillListviewVerfuegbarenSpalten();
            }
            else
            {
                mSelectedPersonalgruppeID = 0;
                fillDatenfeldMasken();
                fillListviewVerfuegbarenSpalten();
            }
        }

        /// <summary>
        /// Loads the forms for the selected group, or all forms when no group is set, and swaps in
        /// a fresh combo box. Items are "Alle" with value 0 first, each distinct form ID once in
        /// table order, then "Stammdaten" with value -2. Example: rows with IDs 5, 7, 5 give values
        /// 0, 5, 7, -2. With an empty table the new combo box is added without any items.
        /// </summary>
        private void fillDatenfeldMasken()
        {
            DataTable mDtMasken = null;
            if (mSelectedPersonalgruppeID > 0)
                mDtMasken = mDB.getMasken_forPersonal(mSelectedPersonalgruppeID);
            else
                mDtMasken = mDB.getMasken_forPersonal_withoutGruppen();

            List<ComboBoxItem> cbItems = new List<ComboBoxItem>();

            // The new combo box is not yet in gbSpalten, so the loop removes only earlier ones,
            // along with any other control whose exact type is ComboBox.
            ComboBox cbMasken = setComboBoxMaske();
            foreach (Control c in gbSpalten.Controls)
            {
                if (c.GetType() == cbMasken.GetType())
                {
                    gbSpalten.Controls.Remove(c);
                }
            }
            if (mDtMasken.Rows.Count > 0)
            {
                List<Int64> ComboBoxValues = new List<Int64>();
                List<string> ComboBoxDisplays = new List<string>();
                if (ComboBoxValues.Count > 0)
                {
                    ComboBoxValues.Clear();
                    ComboBoxDisplays.Clear();
                }
                ComboBoxValues.Add(0);
                ComboBoxDisplays.Add("------------- Alle --------------------------");
                for (int i = 0; i < mDtMasken.Rows.Count; i++)
                {
                    Int64 maskeID = Int64.Parse(mDtMasken.Rows[i]["ID"].ToString());
                    // A repeated form ID keeps the name from its first row.
                    if (!ComboBoxValues.Contains(maskeID))
                    {
                        ComboBoxValues.Add(maskeID);
                        ComboBoxDisplays.Add(mDtMasken.Rows[i]["Name"].ToString());
                    }
                }
                for (int i = 0; i < ComboBoxValues.Count; i++)
                {
                    cbItems.Add(new ComboBoxItem(ComboBoxDisplays[i], ComboBoxValues[i]));
                }
                // The Stammdaten entry is appended last and only when the table has rows; its
                // value -2 is handled separately in cb_SelectedValueChanged.
                cbItems.Add(new ComboBoxItem("Stammdaten", -2));

                cbMasken.DataSource = cbItems;
                cbMasken.DisplayMember = "Display";
                cbMasken.ValueMember = "Value";
            }
            gbSpalten.Controls.Add(cbMasken);
        }
        /// <summary>
        /// Reassigns the cbMaske field, so every other method always works on the most recently
        /// created combo box.
        /// </summary>
        private ComboBox setComboBoxMaske()
        {
            cbMaske = new ComboBox();
            cbMaske.FormattingEnabled = true;
            cbMaske.Name = "cbMasken";
            cbMaske.DropDownStyle = ComboBoxStyle.DropDownList;
            cbMaske.Size = new System.Drawing.Size(338, 21);
            cbMaske.Location = new System.Drawing.Point(97, 73);
            cbMaske.SelectedValueChanged += new System.EventHandler(this.cb_SelectedValueChanged);
            cbMaske.TabIndex = 2;

            return cbMaske;
        }
        private void cb_SelectedValueChanged(object sender, EventArgs e)
        {
            // SelectedValue is null when the combo box has no items, and then nothing is reloaded.
            if (cbMaske.SelectedValue != null)
            {
                // Index 0 is the "Alle" entry with value 0. Choosing it shows all forms again.
                if (cbMaske.SelectedIndex > 0)
                {
                    // Stammdaten filters the current available list in place: entries whose form
                    // name is not "Stammdaten" are dropped without a database query and
                    // mSelectedMaskeID stays unchanged.
                    if (Convert.ToInt32(cbMaske.SelectedValue).Equals(-2))
                    {
                        foreach (ListViewItem lwi in lvVerfügbareSpalten.Items)
                        {
                            ColumnDefinition tag = (ColumnDefinition)lwi.Tag;
                            // getMaskeName returns "Stammdaten" for a MaskeID of 0 or less, so
                            // those entries are kept.
                            string maskeName = getMaskeName(tag.MaskeID);
                            if (!maskeName.Equals("Stammdaten"))
                                lvVerfügbareSpalten.Items.Remove(lwi);
                        }
                    }
                    else
                    {
                        mSelectedMaskeID = Convert.ToInt32(cbMaske.SelectedValue);
                        cbMaske.Text = cbMaske.SelectedText;
                        fillListviewVerfuegbarenSpalten();
                    }
                }
                else
                {
                    mSelectedMaskeID = 0;
                    fillListviewVerfuegbarenSpalten();
                }
            }
        }
        /// <summary>
        /// Rebuilds the available list for the current group and form. Entries named Stammdaten
        /// survive the refill, all others are replaced by fresh rows from the database, and fields
        /// already chosen are skipped. Default columns are added only on the first call.
        /// </summary>
        private void fillListviewVerfuegbarenSpalten()
        {
            List<int> feldIDs = saveFeldIDs();
            int selectedMaske = 0;
            if (cbMaske.SelectedIndex > 0)
                selectedMaske = System.Convert.ToInt32(cbMaske.SelectedValue);

            DataTable mDtAvailableColumns = mDB.getFeldDefinitionIntersectionMaske(mSelectedPersonalgruppeID, mSelectedMaskeID);

            foreach (ListViewItem lwi in lvVerfügbareSpalten.Items)
            {
                ColumnDefinition tag = (ColumnDefinition)lwi.Tag;
                string maskeName = getMaskeName(tag.MaskeID);
                if (!maskeName.Equals("Stammdaten"))
                    lvVerfügbareSpalten.Items.Remove(lwi);
            }
            if (mDtAvailableColumns.Rows.Count > 0)
            {
                foreach (DataRow row in mDtAvailableColumns.Rows)
                {
                    // The check is by FeldID only, so a field chosen under one form is hidden
                    // under every form. Example: a chosen item with FeldDefinitionID 12 hides
                    // every row with FeldID 12.
                    if (!feldIDs.Contains(Convert.ToInt32(row["FeldID"])))
                    {
                        // The name has the form "FeldID;MaskenID", for example "12;3", the same
                        // format fillListviewAusgewaeltenSpalten splits from a tree column's
                        // DataField. New entries start at width 100.
                        string ColumnNameAndMaskeID = Convert.ToInt32(row["FeldID"]) + ";" + Convert.ToInt32(row["MaskenID"]);
                        ColumnDefinition cd = getColumnDefinitionClass(Convert.ToInt32(row["FeldID"]), ColumnNameAndMaskeID, Convert.ToInt32(row["MaskenID"]), 100);
                        // Groups are keyed by the form ID as text and titled with the form name; a
                        // group is created the first time its form appears.
                        ListViewGroup lwg = lvVerfügbareSpalten.Groups[cd.MaskeID.ToString()];
                        if (lwg == null)
                        {
                            lwg = new ListViewGroup(cd.MaskeID.ToString(), getMaskeName(cd.MaskeID));
                            lvVerfügbareSpalten.Groups.Add(lwg);
                        }
                        
                        ListViewItem lwi = new ListViewItem(row["FeldName"].ToString(), lwg);
                        lwi.Tag = cd;
                        lvVerfügbareSpalten.Items.Add(lwi);
                    }
                }
            }

            if(!isExistDefaultColumns)
                getDefaultColumns();
        }

        /// <summary>
        /// Offers each caller-supplied default column whose ColumnName matches no tree column Name,
        /// active or not, shown by its Caption under its form group.
        /// </summary>
        private void getDefaultColumns()
        {
            List<string> columnNames = new List<string>();
            foreach (Column c in vTree.Columns)
            {
                columnNames.Add(c.Name);
            }

            if (mDefaultColumnDefinition.Count > 0)
            {
                foreach (ColumnDefinition cd in mDefaultColumnDefinition)
                {
                    if (!columnNames.Contains(cd.ColumnName)) 
                    {
                        ListViewGroup lwg = lvVerfügbareSpalten.Groups[cd.MaskeID.ToString()];
                        string columnCaption = cd.Caption;
                        if (lwg == null)
                        {
                            lwg = new ListViewGroup(cd.MaskeID.ToString(), getMaskeName(cd.MaskeID));
                            lvVerfügbareSpalten.Groups.Add(lwg);
                        }

                        ListViewItem lwi = new ListViewItem(columnCaption, lwg);
                        lwi.Tag = cd;
                        lvVerfügbareSpalten.Items.Add(lwi);
                    }
                }
            }
            // Set even when no default column was added, so this runs once per form instance.
            isExistDefaultColumns = true;
        }

        /// <summary>
        /// Collects the FeldDefinitionID of every chosen item; Stammdaten entries contribute 0.
        /// </summary>
        private List<int> saveFeldIDs()
        {
            List<int> feldIDs = new List<int>();
            foreach (ListViewItem lwi in lvAusgewaeltenSpalten.Items)
            {
                ColumnDefinition tag = (ColumnDefinition)lwi.Tag;
                feldIDs.Add(tag.FeldDefinitionID);
            }
            return feldIDs;
        }
        /// <summary>
        /// For a positive ID the name is the second column of the first row the query returns, so
        /// that query must return at least one row. 0 and negative IDs, including the -2 combo
        /// value, map to "Stammdaten".
        /// </summary>
        private string getMaskeName(int MaskeID)
        {
            string name = null;
            if (MaskeID > 0)
            {
                DataTable mDtMasken = mDB.getMaskeName(MaskeID);
                name = mDtMasken.Rows[0][1].ToString();
            }
            else
            {
                name = "Stammdaten";
            }
            return name;
        }
        /// <summary>
        /// Only a column named exactly "Anrede" is renamed, to "Titel"; every other name passes
        /// through unchanged.
        /// </summary>
        private ColumnDefinition getColumnDefinitionClass(int zFeldDefinitionID, string zColumnName, int zMaskeID, int zWidth)
        {
            if (zColumnName.Equals("Anrede"))
                zColumnName = "Titel";

            ColumnDefinition cd = new ColumnDefinition(zFeldDefinitionID, zMaskeID, zWidth);
            cd.ColumnName = zColumnName;

            return cd;
        }
        /// <summary>
        /// Selecting an available field enables only Add and disables every tool that acts on the
        /// chosen list.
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
        /// <summary>
        /// Lists each active tree column in tree order as a chosen row with form name, caption and
        /// width. A DataField such as "12;3" gives field 12 on form 3, labelled with form 3's name.
        /// A DataField without ';' becomes a Stammdaten row with both IDs 0. The IDs are converted
        /// with ToInt16, so they must lie within the Int16 range.
        /// </summary>
        private void fillListviewAusgewaeltenSpalten()
        {
            lvAusgewaeltenSpalten.Items.Clear();
            foreach (Column c in vTree.Columns)
            {
                string selectedColumnID = null;
                string selectedMaskeID = null;
                if (c.Active)
                {
                    ListViewItem lwi = null;
                    if (c.DataField.Contains(";"))
                    {

                        string dataField = c.DataField;
                        string selectedMaskeId = dataField;
                        int semicolonIndex = dataField.IndexOf(";");
                        selectedColumnID = dataField.Substring(0, semicolonIndex);
                        selectedMaskeID = selectedMaskeId.Remove(0, selectedColumnID.Length + 1);
                        lwi = new ListViewItem(getMaskeName(Convert.ToInt32(selectedMaskeID)));
                        lwi.Tag = getColumnDefinitionClass(Convert.ToInt16(selectedColumnID), c.DataField, Convert.ToInt16(selectedMaskeID), c.Width);
                    }
                    else
                    {
                        lwi = new ListViewItem("Stammdaten");
                        lwi.Tag = getColumnDefinitionClass(0, c.DataField, 0, c.Width);
                    }
                    lwi.SubItems.Add(c.Caption);
                    // Personalnummer is shown bold and grey to mark it as the fixed first column.
                    if (c.DataField.Equals("Personalnummer"))
                    {
                        lwi.Font = new System.Drawing.Font(lwi.Font, lwi.Font.Style | System.Drawing.FontStyle.Bold);
                        lwi.ForeColor = System.Drawing.Color.Gray;
                    }
                    lwi.SubItems.Add(c.Width.ToString());
                    lvAusgewaeltenSpalten.Items.Add(lwi);
                }
            }
        }

        /// <summary>
        /// Loads the row's width into the box, which also fires txtBreite_TextChanged with the same
        /// value. Personalnummer on Stammdaten can still get a new width but cannot be moved or
        /// removed.
        /// </summary>
        private void lvAusgewaeltenSpalten_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvAusgewaeltenSpalten.SelectedItems.Count > 0)
            {

                ColumnDefinition tag = (ColumnDefinition)lvAusgewaeltenSpalten.SelectedItems[0].Tag;
                mSelectedBreite = lvAusgewaeltenSpalten.SelectedItems[0].SubItems[2].Text;
                txtBreite.Text = mSelectedBreite;
                txtBreite.Enabled = true;

                if (tag.ColumnName.Equals("Personalnummer") && tag.MaskeID.Equals(0))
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
                btnSpaltenLoeschen.Enabled = false;
            }
        }

        /// <summary>
        /// Needs a selected row. Up is off at index 0 and 1 because row 0 holds Personalnummer, and
        /// Down is off on the last row. Example: with 5 rows, index 1 enables only Down and index 4
        /// enables only Up.
        /// </summary>
        private void setUpDownButtons()
        {
            int selectedIndex = lvAusgewaeltenSpalten.SelectedItems[0].Index;
            int countItems = lvAusgewaeltenSpalten.Items.Count;

            btnUp.Enabled = true;
            btnDown.Enabled = true;
            if (selectedIndex.Equals(0) || selectedIndex.Equals(1))
                btnUp.Enabled = false;
            if (selectedIndex.Equals(countItems - 1) || selectedIndex >= countItems)
                btnDown.Enabled = false;
        }

        /// <summary>
        /// Moves the selected available field to the end of the chosen list, reusing its
        /// ColumnDefinition object, so later width edits change that same object. A field with a
        /// non-zero form whose FeldDefinitionID is already chosen is refused with a message.
        /// Stammdaten fields (form 0) skip that check.
        /// </summary>
        private void btnSpaltenHinfuegen_Click(object sender, EventArgs e)
        {
            if (lvVerfügbareSpalten.SelectedItems.Count > 0)
            {
                ColumnDefinition cd = (ColumnDefinition)lvVerfügbareSpalten.SelectedItems[0].Tag;
                cd = (ColumnDefinition)lvVerfügbareSpalten.SelectedItems[0].Tag;
                foreach (ListViewItem lwi in lvAusgewaeltenSpalten.Items)
                {
                    ColumnDefinition tag = (ColumnDefinition)lwi.Tag;
                    if (tag != null)
                    {
                        if (tag.FeldDefinitionID == cd.FeldDefinitionID && cd.MaskeID != 0) 
                        {
                            MessageBox.Show("Diese Spalte ist maskenübergreifend definiert und wurde bereits hinzugefügt.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                }
                

                ListViewItem lwi2 = new ListViewItem(getMaskeName(cd.MaskeID));
                lwi2.Tag = cd;
                lwi2.SubItems.Add(lvVerfügbareSpalten.SelectedItems[0].Text);
                lwi2.SubItems.Add(cd.Width.ToString());
                lwi2.Selected = true;
                lwi2.Focused = true;
                lvAusgewaeltenSpalten.Items.Add(lwi2);
                foreach (ListViewItem lwi in lvVerfügbareSpalten.Items)
                {
                    ColumnDefinition tag = (ColumnDefinition)lwi.Tag;
                    if (tag != null)
                    {
                        // Only the first available entry matching field, form and caption is
                        // removed.
                        if (tag.FeldDefinitionID == cd.FeldDefinitionID && tag.MaskeID == cd.MaskeID && tag.Caption.Equals(cd.Caption))
                        {
                            lvVerfügbareSpalten.Items.Remove(lwi);
                            break;
                        }
                    }
                }
            }       
        }
        /// <summary>
        /// Moves the selected chosen row back to the available list under its form group, creating
        /// the group if needed. The ColumnDefinition keeps any edited width, and the width box
        /// returns to its default.
        /// </summary>
        private void btnSpaltenLoeschen_Click(object sender, EventArgs e)
        {
            ColumnDefinition definition = null;
            if (lvAusgewaeltenSpalten.SelectedItems.Count > 0)
            {
                ListViewItem lwItem = null;
                definition = (ColumnDefinition)lvAusgewaeltenSpalten.SelectedItems[0].Tag;
                ListViewGroup lwg = lvVerfügbareSpalten.Groups[definition.MaskeID.ToString()];
                if (lwg == null)
                {
                    lwg = new ListViewGroup(definition.MaskeID.ToString(), getMaskeName(definition.MaskeID));
                    lvVerfügbareSpalten.Groups.Add(lwg);
                }
                
                lwItem = new ListViewItem(lvAusgewaeltenSpalten.SelectedItems[0].SubItems[1].Text, lwg);
                lwItem.Tag = definition;

                lvVerfügbareSpalten.Items.Add(lwItem);
                lvAusgewaeltenSpalten.Items.Remove(lvAusgewaeltenSpalten.SelectedItems[0]);

                txtBreite.Text = "100";
                txtBreite.Enabled = false;
                btnDown.Enabled = false;
                btnUp.Enabled = false;
            }
        }
        /// <summary>
        /// Moves the selected row up one place, then recomputes the arrow buttons for its new
        /// index.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            MoveListViewItem(ref lvAusgewaeltenSpalten, true);
            setUpDownButtons();
        }

        /// <summary>
        /// Same as btnUp_Click but moves the row down.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            MoveListViewItem(ref lvAusgewaeltenSpalten, false);
            setUpDownButtons();
        }
        /// <summary>
        /// Removes the selected item and reinserts it one place up or down, then selects it again
        /// so the arrow buttons can follow it. Example: moving up from index 3 inserts at 2 and
        /// selects Items[2].
        /// </summary>
        private void MoveListViewItem(ref System.Windows.Forms.ListView lv, bool moveUp)
        {
            System.Windows.Forms.ListViewItem lwSwap = null;

            int index = lv.SelectedItems[0].Index;

            if (moveUp)
            {
                if (index == 0 || index == 1) return;//es gibt eine Stammdatenspalte (Personalnummer)
                lwSwap = lv.SelectedItems[0];
                lv.Items.Remove(lwSwap);
                lv.Items.Insert(index - 1, lwSwap);
                lv.Items[index - 1].Selected = true;
            }
            else
            {
                if (index == (lv.Items.Count - 1)) return;
                lwSwap = lv.SelectedItems[0];
                lv.Items.Remove(lwSwap);
                lv.Items.Insert(index + 1, lwSwap);
                lv.Items[index + 1].Selected = true;
            }
            lv.Refresh();
            lv.Focus();

        }

        /// <summary>
        /// Keeps the width column and the tag's Width equal to the box. Empty text restores
        /// mSelectedBreite instead, so a cleared box never leaves the column without a width. The
        /// designer limits the box to four characters, so the largest width is 9999.
        /// </summary>
        private void txtBreite_TextChanged(object sender, EventArgs e)
        {
            if (lvAusgewaeltenSpalten.SelectedIndices.Count > 0)
            {
                int index = lvAusgewaeltenSpalten.SelectedItems[0].Index;
                ColumnDefinition tag = (ColumnDefinition)lvAusgewaeltenSpalten.SelectedItems[0].Tag;
                if (!txtBreite.Text.Equals(""))
                {
                    lvAusgewaeltenSpalten.Items[index].SubItems[2].Text = txtBreite.Text;
                    tag.Width = Convert.ToInt32(txtBreite.Text);
                    lvAusgewaeltenSpalten.Items[index].Tag = tag;
                }
                else
                {
                    tag.Width = Convert.ToInt32(mSelectedBreite);
                    lvAusgewaeltenSpalten.Items[index].SubItems[2].Text = mSelectedBreite;
                    lvAusgewaeltenSpalten.Items[index].Tag = tag;
                }
            }
        }

        /// <summary>
        /// Lets through only digits and backspace and swallows every other key via Handled.
        /// KeyPress fires before the key changes the text, so the value written here is the old
        /// one; TextChanged then writes the new value.
        /// </summary>
        private void txtBreite_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (lvAusgewaeltenSpalten.SelectedIndices.Count > 0)
            {
                int index = lvAusgewaeltenSpalten.SelectedItems[0].Index;
                if (char.IsDigit(e.KeyChar) || e.KeyChar.Equals('\b'))
                {
                    if (lvAusgewaeltenSpalten.SelectedIndices.Count > 0)
                    {
                        if (!txtBreite.Text.Equals(""))
                            lvAusgewaeltenSpalten.Items[index].SubItems[2].Text = txtBreite.Text;
                        else
                            lvAusgewaeltenSpalten.Items[index].SubItems[2].Text = mSelectedBreite;
                    }
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Builds the result in the chosen list's display order, with Personalnummer first, before
        /// raising the event, so handlers see the finished list.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            listColumnDefinition = new List<ColumnDefinition>();
            
            foreach (ListViewItem lwi in lvAusgewaeltenSpalten.Items)
            {
                ColumnDefinition tag = (ColumnDefinition)lwi.Tag;
                listColumnDefinition.Add(tag);
            }

            if (PersonalgruppenFrmSpaltenOptionenClosed != null)
                PersonalgruppenFrmSpaltenOptionenClosed(this, EventArgs.Empty);

            Close();
        }

        /// <summary>
        /// Closes without raising the event and without touching ListColumnDefinition.
        /// </summary>
        private void btnClosed_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
