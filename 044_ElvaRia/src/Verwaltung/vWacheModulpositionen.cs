/*
 * Shows the stations' module positions in a list grouped by module type, with a search box that
 * filters by name and toolbar buttons to add, edit or delete. setDAL must run before the control
 * loads, because the Load handler calls fillListview, which reads through db. Each load or search
 * fetches the table again, merges consecutive rows with the same ID into one row whose
 * qualifications are joined, and rebuilds the list. The add and edit dialogs get the current table
 * and trigger a reload only when they return OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ZenraVo.DAL;
using ElvaRia.BLL;
using ZenraVo.CTR;

namespace ElvaRia.Verwaltung
{
    /// <summary>
    /// Auflistung der Modulpositionen der Wachen
    /// </summary>
    public partial class vWacheModulpositionen : UserControl
    {
        DataAccessSQLClient dal;
        WacheDB db;
        /// <summary>
        /// Tabelle mit den aktuellen Modulpositionen
        /// </summary>
        DataTable dtModPos = new DataTable();

        /// <summary>
        /// Konstruktor
        /// </summary>
        public vWacheModulpositionen()
        {
            InitializeComponent();
            // These columns line up with the sub-items fillListview adds to each item: the name, a
            // bool sub-item, then the qualification text.
            this.elnoNoListView1.Columns.Add(new ElnoNoColumnHeader("Name", 200));
            ElnoNoBoolColumnHeader boolColumn = new ElnoNoBoolColumnHeader("Pflichtfeld", 100);
            // The Pflichtfeld column only shows a tick or a box image and cannot be toggled in the
            // list.
            boolColumn.Editable = false;
            boolColumn.TrueImage = global::ElvaRia.Properties.Resources.Haken;
            boolColumn.FalseImage = global::ElvaRia.Properties.Resources.Kasten;
            this.elnoNoListView1.Columns.Add(boolColumn);
            this.elnoNoListView1.Columns.Add(new ElnoNoColumnHeader("Qualifikationen", 200));
        }

        /// <summary>
        /// Initialisierung des Controls
        /// </summary>
        /// <param name="dal">übergebene DataAccessLayer-Verbindung</param>
        public void setDAL(DataAccessSQLClient dal)
        {
            this.dal = dal;
            db = new WacheDB(this.dal);
        }

        /// <summary>
        /// Bearbeitung wird bei ausgewählter Modulposition freigegeben
        /// </summary>
        public void disableEditButton()
        {
            // Enables or disables both edit and delete according to whether a row is selected.
            checkControlStatus();
        }

        private void vWacheModulpositionen_Load(object sender, EventArgs e)
        {
            fillListview("");
        }

        /// <summary>
        /// Makes a search text usable inside a quoted LIKE pattern: [, ], % and * are wrapped in
        /// brackets so they match literally, and a single quote is doubled so the string literal
        /// stays closed, e.g. "50%" becomes "50[%]" and "O'Neil" becomes "O''Neil".
        /// </summary>
        private static string escapeLikeValue(string value)
        {
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char ch in value)
            {
                switch (ch)
                {
                    case '[':
                    case ']':
                    case '%':
                    case '*':
                        sb.Append('[').Append(ch).Append(']');
                        break;
                    case '\'':
                        sb.Append("''");
                        break;
                    default:
                        sb.Append(ch);
                        break;
                }
            }
            return sb.ToString();
        }

        private void fillListview(string psuchtext)
        {
            this.elnoNoListView1.Items.Clear();
            ListViewGroup gruppe = null;
            // The table is always fetched again, so every call shows the current data.
            dtModPos = db.GetModulpositionen();
            if (!String.IsNullOrEmpty(psuchtext))
            {
                DataView dv = new DataView();
                dv.Table = dtModPos;
                // Matches rows whose Name contains the text anywhere.
                dv.RowFilter = "Name like '%" + escapeLikeValue(psuchtext) + "%'";
                dtModPos = dv.ToTable();
            }
            // "-1" cannot equal the first row's ID string, so the first row always starts a new
            // entry.
            String ID = "-1";
            DataRow prev_row = null;
            int count = dtModPos.Rows.Count;
            for (int m = 0; m < count; m++)
            {
                DataRow dr = dtModPos.Rows[m];
                // Only consecutive rows are merged: for rows (5, A), (5, B), (7, C), row 5 ends
                // with Qualifikation "A, B", the second row is marked with ID -1 and row 7 stays
                // alone.
                if (ID == dr["ID"].ToString())
                {
                    DataRow dr_prev = prev_row;
                    dr_prev["Qualifikation"] = dr_prev["Qualifikation"] + ", " + dr["Qualifikation"].ToString();

                    // Marked rows are dropped when the table is copied below.
                    dr["ID"] = -1;
                  
                }
                else
                {
                    prev_row = dr;
                    ID = dr["ID"].ToString();
                }
            }
            // Clone copies only the columns, so the kept rows are copied field by field as strings
            // into the new table.
            DataTable dtBereinigt = dtModPos.Clone();
            foreach (DataRow dr in dtModPos.Rows)
            {
                if (dr["ID"].ToString() != "-1")
                {
                    DataRow row = dtBereinigt.NewRow();
                    row["ID"] = dr["ID"].ToString();
                    row["Name"] = dr["Name"].ToString();
                    row["Pflicht"] = dr["Pflicht"].ToString();
                    row["Reihenfolge"] = dr["Reihenfolge"].ToString();
                    row["ModulTypID"] = dr["ModulTypID"].ToString();
                    row["ModulTypName"] = dr["ModulTypName"].ToString();
                    row["Qualifikation"] = dr["Qualifikation"].ToString();
                    dtBereinigt.Rows.Add(row);
                }
            }
            dtModPos.Clear();
            dtModPos = dtBereinigt;
            

            
            foreach (DataRow dr in dtModPos.Rows)
            {

                // Looks for a group whose Tag holds this row's ModulTypID, so all rows of one
                // module type share a group.
                foreach (ListViewGroup lvg in this.elnoNoListView1.Groups)
                {
                    if (lvg.Tag.Equals(dr["ModulTypID"]))
                    {
                        gruppe = lvg;
                        break;
                    }
                }
                if (gruppe == null)
                {
                    ListViewGroup newGrp = new ListViewGroup(dr["ModulTypName"].ToString());
                    newGrp.Tag = dr["ModulTypID"];
                    this.elnoNoListView1.Groups.Add(newGrp);
                    gruppe = newGrp;
                }

                ElnoNoListViewItem item = new ElnoNoListViewItem(dr["Name"].ToString());
                if (Convert.ToBoolean(dr["Pflicht"].ToString()))
                {
                    item.SubItems.Add(new ElnoNoBoolListViewSubItem(true));
                }
                else
                {

                    item.SubItems.Add(new ElnoNoBoolListViewSubItem(false));
                }
                item.SubItems.Add(dr["Qualifikation"].ToString());
                // The DataRow stored in Tag is what the edit and delete handlers read the ID and
                // data from.
                item.Tag = dr;
                item.Group = gruppe;
                this.elnoNoListView1.Items.Add(item);
                // Resets the group so the next row searches again instead of reusing this one.
                gruppe = null;
            }
        }

        private void tsbtnModulpositionAnlegen_Click(object sender, EventArgs e)
        {
            // Passes no row for a new entry, plus the table as currently filtered.
            WacheModulpositionen WMP = new WacheModulpositionen(WacheModulpositionen.Status.Neu, null, dal, dtModPos);

            if (WMP.ShowDialog() == DialogResult.OK)
            {
                // Reloads with the current search text so the filter stays in place.
                fillListview(this.tstxtSuchen.Text);
            }
         
        }

        private void tstxtSuchen_TextChanged(object sender, EventArgs e)
        {
            if (this.tstxtSuchen.Text.Trim().Length > 0)
            {
                // A non-blank text containing an apostrophe does not refresh the list.
                if (!this.tstxtSuchen.Text.Contains("'"))
                {
                    string Suchtext = this.tstxtSuchen.Text;
                    fillListview(Suchtext);
                }
            }
            else
            {
                // An empty or blank box resets the background and reloads the list without a
                // filter.
                this.tstxtSuchen.BackColor = Color.White;
                string Suchtext = this.tstxtSuchen.Text.Trim();
                fillListview(Suchtext);
            }
        }

        private void tsbtnModulpositionLoeschen_Click(object sender, EventArgs e)
        {
            if (this.elnoNoListView1.SelectedIndices.Count > 0)
            {
                DataRow dr = (DataRow)this.elnoNoListView1.SelectedItems[0].Tag;
                // The ID comes from the merged row stored in the item's Tag.
                int ModulPosId = Convert.ToInt32(dr["ID"]);
                DialogResult result1 = MessageBox.Show("Wirklich löschen?", "Löschen bestätigen", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result1 == DialogResult.Yes)
                {
                    db.DeleteModulposition(ModulPosId);
                    // Reloads so the deleted position disappears while keeping the search filter.
                    fillListview(this.tstxtSuchen.Text);

                }
            }
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            checkControlStatus();
        }

        /// <summary>
        /// Edit and delete need a selected row, so both follow the selection together.
        /// </summary>
        private void checkControlStatus()
        {
            if (this.elnoNoListView1.SelectedIndices.Count > 0)
            {
                this.tsbtnModulpositionBearbeiten.Enabled = true;
                this.tsbtnModulpositionLoeschen.Enabled = true;

            }
            else
            {
                this.tsbtnModulpositionBearbeiten.Enabled = false;
                this.tsbtnModulpositionLoeschen.Enabled = false;

            }
        }

        private void tsbtnModulpositionBearbeiten_Click(object sender, EventArgs e)
        {
            if (this.elnoNoListView1.SelectedIndices.Count > 0)
            {
                DataRow dr = (DataRow)this.elnoNoListView1.SelectedItems[0].Tag;

                // Passes the selected row for editing together with the current table.
                WacheModulpositionen WMP = new WacheModulpositionen(WacheModulpositionen.Status.Aktualisieren, dr, dal, dtModPos);

                if (WMP.ShowDialog() == DialogResult.OK)
                {
                    fillListview(this.tstxtSuchen.Text);
                    // The list was rebuilt, so the buttons are set again from the new selection
                    // state.
                    checkControlStatus();
                }
              

            }

        }
    }
}
