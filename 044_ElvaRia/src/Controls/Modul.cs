/*
 * Builds a grid for one module type on one date and lets users assign people to its cells. The
 * constructor turns each module of the type into a column and each position (or a fixed number of
 * unnamed fields) into a row, fills cells with names from stored assignments, and may add a top
 * row of call sign combo boxes. Dropping a person ID string on a cell adds or overwrites an
 * assignment, and a right-click menu deletes one. Global.dicZuweisungen is shared state counting
 * assignments per person: the constructor raises it for each loaded assignment, and drop and
 * delete raise or lower it. Right-click stores the module and position IDs in fields that the menu
 * item's click handler later reads, so deletion depends on that order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ZenraVo.BLL;
using EvriRo;
using ElvaRia.BLL;
using System.Drawing;

namespace ElvaRia.Controls
{
    public partial class Modul : UserControl
    {
        /// <summary>
        /// Module ID of the cell chosen for deletion; MouseClick sets it just before showing the
        /// menu and FileMenuItemClick reads it.
        /// </summary>
        private int _delModID = 0;
        /// <summary>
        /// Position ID paired with _delModID: either the cell's Tag (with positions) or the grid
        /// row index (without).
        /// </summary>
        private int _delPosID = 0;
        private int _modulTypID = 0;
        /// <summary>
        /// Date used for every assignment lookup and write in this control.
        /// </summary>
        private DateTime _datum = new DateTime();
        private WacheDB _wacheDB = null;
        /// <summary>
        /// True when the module type has named positions; then column 0 holds labels and position
        /// IDs come from cell Tags instead of row indexes.
        /// </summary>
        private bool _mitPos = false;

        /// <summary>
        /// dtPersonal must have ID and MaName columns; it turns each stored PersonalID into the
        /// name shown in a cell.
        /// </summary>
        public Modul(WacheDB wacheDB, int modulTypID,DateTime datum,DataTable dtPersonal)
        {
            _modulTypID = modulTypID;
            _datum = datum;
            _wacheDB = wacheDB;
            InitializeComponent();
            // DoubleBuffered is not public on DataGridView, so it is set through reflection to
            // reduce flicker when the grid redraws.
            typeof(DataGridView).InvokeMember("DoubleBuffered", System.Reflection.BindingFlags.SetProperty | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, dataGridView1, new object[] { true });
            dataGridView1.RowHeadersVisible = false;
            // Keeps the header row at a fixed height, which the height calculation at the end of
            // the constructor counts as 25 pixels.
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // Needed only for the call sign combo boxes, whose selection is written straight to
            // the database.
            dataGridView1.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dataGridView1_EditingControlShowing);
            // Row 0 of this table is read below with no count check, so a type that has modules is
            // expected to have its type row.
            DataTable dtModuleTyp = _wacheDB.GetModultypByID(_modulTypID);
            DataTable dtModule = _wacheDB.GetModuleByModultyp(_modulTypID);
            // With no modules the control builds no grid and hides itself.
            if (dtModule != null && dtModule.Rows.Count > 0)
            {
                DataTable dtModPos = null;
                // MitPositionen picks the layout: labelled position rows or a number of unnamed
                // field rows.
                _mitPos = Convert.ToBoolean(dtModuleTyp.Rows[0]["MitPositionen"]);
                int rows = 0;
                if (_mitPos)
                {
                    // Column 0 is a label column whose Name is not a module ID; the drop and
                    // right-click handlers skip column 0 in this mode because they convert the
                    // column Name to an int.
                    dataGridView1.Columns.Add("Position", "Position");
                    dataGridView1.Columns[0].Width = 100;
                    dtModPos = _wacheDB.GetModulePositionenByModultyp(_modulTypID);
                    // One grid row per position of this module type.
                    rows = dtModPos.Rows.Count;
                }
                else
                {
                    // Felder gives the count of unnamed rows, e.g. 3 yields three empty rows per
                    // module column.
                    rows = Convert.ToInt32(dtModuleTyp.Rows[0]["Felder"]);
                }

                foreach (DataRow row in dtModule.Rows)
                {
                    // The column Name is the module ID as text; the drop and right-click handlers
                    // convert it back to get the module ID.
                    dataGridView1.Columns.Add(row["ID"].ToString(), row["Name"].ToString());
                }

                // IsKennung adds a row of call sign combo boxes above the person rows.
                bool isKennung = Convert.ToBoolean(dtModuleTyp.Rows[0]["IsKennung"]);
                if (isKennung)
                {
                    // Call sign assignments are stored under position 0, the same position
                    // ComboBox_SelectedIndexChanged writes to.
                    DataTable dtKennung = wacheDB.GetWachzuordnungByPositionID(0, datum);
                    // EditOnEnter opens the combo box editor as soon as a cell is entered, without
                    // a second click.
                    dataGridView1.EditMode = DataGridViewEditMode.EditOnEnter;
                    string strKennung = dtModuleTyp.Rows[0]["Kennungen"].ToString();
                    // Kennungen is a semicolon-separated list; "A;B;C" gives three items, and an
                    // empty string gives one empty item.
                    string[] sKennung = strKennung.Split(';');
                    DataGridViewRow rowKennung = new DataGridViewRow();
                    if (_mitPos)
                    {
                        // The label cell fills the position column so the module combo cells line
                        // up with their columns.
                        DataGridViewCell cellKennung = new DataGridViewTextBoxCell() { Value = "Funkkennung" };
                        rowKennung.Cells.Add(cellKennung);
                    }
                    foreach (DataRow row in dtModule.Rows)
                    {
                        DataGridViewComboBoxCell cell = new DataGridViewComboBoxCell();
                        // Lets the drop-down show every call sign without scrolling.
                        cell.MaxDropDownItems = sKennung.Length;
                        foreach (string sKenn in sKennung)
                        {
                            cell.Items.Add(sKenn);
                        }
                        cell.ReadOnly = false;
                        int iModulID = Convert.ToInt32(row["ID"]);
                        if (dtKennung != null)
                        {
                            // Only the first stored row for this module is used.
                            DataRow[] rows2 = dtKennung.Select("ModulID = " + iModulID);
                            if (rows2.Length > 0)
                            {
                                if (cell.Items.Contains(rows2[0]["Kennung"].ToString()))
                                {
                                    cell.Value = rows2[0]["Kennung"].ToString();
                                }
                                else
                                {
                                    // A stored call sign missing from the list is appended,
                                    // because a combo cell whose value is not among its items
                                    // raises a DataError when drawn.
                                    cell.Items.Add(rows2[0]["Kennung"].ToString());
                                    cell.Value = rows2[0]["Kennung"].ToString();
                                }
                            }
                        }
                        // The Tag holds the module ID; ComboBox_SelectedIndexChanged reads it
                        // through CurrentCell when a call sign is picked.
                        cell.Tag = iModulID;
                        rowKennung.Cells.Add(cell);
                    }
                    // This row sits at grid index 0, so with call signs the person rows start at
                    // index 1.
                    dataGridView1.Rows.Add(rowKennung);
                }

                for (int i = 0; i < rows; i++)
                {
                    DataGridViewRow dgRow = new DataGridViewRow();
                    if (_mitPos)
                    {
                        // The label cell's Tag holds the whole position DataRow; module cells
                        // carry the position ID instead.
                        DataGridViewCell cell = new DataGridViewTextBoxCell() { Value = dtModPos.Rows[i]["Name"].ToString(), Tag = dtModPos.Rows[i] };
                        dgRow.Cells.Add(cell);
                        int iPosID = Convert.ToInt32(dtModPos.Rows[i]["ID"]);
                        // Pflicht marks a position that must be filled; its empty cells are
                        // coloured red below.
                        bool isPflicht = Convert.ToBoolean(dtModPos.Rows[i]["Pflicht"]);
                        // If this returns null the row gets only its label cell and no module
                        // cells.
                        DataTable dt = _wacheDB.GetWachzuordnungByPositionID(iPosID, _datum);
                        if (dt != null)
                        {
                            foreach (DataRow dr in dtModule.Rows)
                            {
                                DataGridViewCell cellCell = new DataGridViewTextBoxCell();
                                int iModID = Convert.ToInt32(dr["ID"]);
                                DataRow[] rowsZuordnung = dt.Select("ModulID = " + iModID);
                                if (rowsZuordnung != null && rowsZuordnung.Length > 0)
                                {
                                    // Each loaded assignment raises the person's count, so a later
                                    // drop can warn how often that person is already placed across
                                    // all controls sharing Global.
                                    int iPersID = Convert.ToInt32(rowsZuordnung[0]["PersonalID"].ToString());
                                    if (Global.dicZuweisungen.ContainsKey(iPersID))
                                    {
                                        int anzahlZuweisungen = Global.dicZuweisungen[iPersID];
                                        Global.dicZuweisungen[iPersID] = anzahlZuweisungen + 1;
                                    }
                                    else
                                    {
                                        Global.dicZuweisungen.Add(iPersID, 1);
                                    }
                                    // If the person is not in dtPersonal, the cell keeps no name,
                                    // but its Tag still names the position a drop writes to.
                                    cellCell.Tag = iPosID;
                                    DataRow[] r = dtPersonal.Select("ID = " + iPersID);
                                    if (r != null && r.Length > 0)
                                    {
                                        string sName = r[0]["MaName"].ToString();
                                        cellCell.Value = sName;
                                    }
                                }
                                else
                                {
                                    cellCell.Value = "";
                                    cellCell.Tag = iPosID;
                                    if (isPflicht)
                                    {
                                        // Red flags an unfilled mandatory position; a successful
                                        // drop resets the cell to white.
                                        cellCell.Style.BackColor = Color.Red;
                                    }
                                }
                                dgRow.Cells.Add(cellCell);
                                // Read-only because cells change only through drag and drop and
                                // the delete menu.
                                cellCell.ReadOnly = true;
                            }
                        }
                    }
                    else
                    {
                        // Without positions, the grid row index is the position ID, as DragDrop
                        // stores it; below a call sign row, field i is row i + 1.
                        DataTable dt = _wacheDB.GetWachzuordnungByPositionID(isKennung ? i + 1 : i, _datum);
                        if (dt != null)
                        {
                            foreach (DataRow dr in dtModule.Rows)
                            {
                                // These cells are not set read-only; their Tag holds the row
                                // index, which is the position ID in this mode.
                                DataGridViewCell cell = new DataGridViewTextBoxCell();
                                int iModID = Convert.ToInt32(dr["ID"]);
                                DataRow[] rows2 = dt.Select("ModulID = " + iModID);
                                if (rows2 != null && rows2.Length > 0)
                                {
                                    int iPersID = Convert.ToInt32(rows2[0]["PersonalID"].ToString());
                                    if (Global.dicZuweisungen.ContainsKey(iPersID))
                                    {
                                        int anzahlZuweisungen = Global.dicZuweisungen[iPersID];
                                        Global.dicZuweisungen[iPersID] = anzahlZuweisungen + 1;
                                    }
                                    else
                                    {
                                        Global.dicZuweisungen.Add(iPersID, 1);
                                    }
                                    DataRow[] r = dtPersonal.Select("ID = " + iPersID);
                                    if (r != null && r.Length > 0)
                                    {
                                        string sName = r[0]["MaName"].ToString();
                                        cell.Value = sName;
                                        cell.Tag = i;
                                    }
                                }
                                else
                                {
                                    cell.Value = "";
                                    // For a field with no assignment the Tag is the row index i,
                                    // the same value stored for a filled cell.
                                    cell.Tag = i;
                                }
                                dgRow.Cells.Add(cell);
                            }
                        }
                    }
                    // A row is added even when the lookup returned null, leaving it without module
                    // cells.
                    dataGridView1.Rows.Add(dgRow);
                }
                // Height is 25 for the header, 20 per row and 4 for the border; e.g. 3 fields plus
                // a call sign row give 25 + 80 + 4 = 109, then 111 after the next step.
                this.Height = 25 + (20 * dataGridView1.Rows.Count) + 4;
                if (isKennung)
                { 
                    this.Height+=2;
                }
                // A day that is archived gets a disabled grid, so its assignments cannot be
                // changed here.
                if (wacheDB.GetWacheArchivierung(datum))
                {
                    dataGridView1.Enabled = false;
                }
                else
                {
                    dataGridView1.Enabled = true;
                }
            }
            else
            {
                // Hidden so an empty module type takes no room in the parent layout.
                Visible = false;
            }
        }

        /// <summary>
        /// Sets the control's width to the given width minus 25; height is left as the constructor
        /// set it.
        /// </summary>
        public void resizeGrid(int iWidth)
        {
            Width = iWidth - 25;
        }

        /// <summary>
        /// Handles a dropped person: the payload must be the person ID as text, since
        /// Convert.ToInt32 throws on anything else.
        /// </summary>
        private void dataGridView1_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.StringFormat))
            {
                Point pt = new Point(e.X, e.Y);
                // Drag coordinates arrive in screen space, so they are turned into grid client
                // coordinates before the hit test.
                Point cp = dataGridView1.PointToClient(pt);
                DataGridView.HitTestInfo hit = dataGridView1.HitTest(cp.X, cp.Y);
                if (hit.RowIndex < 0 || hit.ColumnIndex < 0)
                {
                    return;
                }
                // Combo cells form the call sign row and take no person assignments.
                if (dataGridView1.Rows[hit.RowIndex].Cells[hit.ColumnIndex].GetType() == typeof(DataGridViewComboBoxCell))
                {
                    return;
                }
                string data = (string)e.Data.GetData(DataFormats.StringFormat);
                int iPersID = Convert.ToInt32(data);
                Personal man = EvriRo.GlobalData.personalDB.GetPersonal(iPersID);
                // The displayed name is built as "Nachname, Vorname"; it is compared with the cell
                // text further down to ignore dropping the same person again.
                string maName = man.Nachname + ", " + man.Vorname;
                bool giveRight = true;

                // A person already counted anywhere must be confirmed; Cancel stops the drop with
                // nothing written.
                if (Global.dicZuweisungen.ContainsKey(iPersID))
                {
                    int count = Global.dicZuweisungen[iPersID];
                    DialogResult dr = MessageBox.Show("Die von Ihnen ausgewählte Person wurde bereits " + count + " mal einem Modul zugewiesen. " +
                                "\r\nSoll '" + maName + "' ein weiteres Mal zugewiesen werden?",
                                "Bereits zugewiesen",
                                MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    if (dr == DialogResult.OK)
                    {
                        giveRight = true;
                    }
                    else
                    {
                        giveRight = false;
                    }
                }
                if(giveRight)
                {
                    // In position mode column 0 is the label column, so only later columns accept
                    // a drop; without positions any column does.
                    if (hit.RowIndex >= 0 && ((hit.ColumnIndex > 0 && _mitPos) || !_mitPos ))
                    {
                        // With positions the cell's Tag carries the position ID set by the
                        // constructor.
                        object posID = dataGridView1.Rows[hit.RowIndex].Cells[hit.ColumnIndex].Tag;
                        string sModulID = dataGridView1.Columns[hit.ColumnIndex].Name;
                        int modID = Convert.ToInt32(sModulID);
                        int iPosID = 0;
                        if (_mitPos)
                        { 
                            iPosID = Convert.ToInt32(posID); 
                        }
                        else
                        {
                            // Without positions the row index is the position ID; with a call sign
                            // row the first field is row 1, matching the constructor's lookup.
                            iPosID = hit.RowIndex;
                        }
                        bool hasQual = false;
                        bool isMandatory = false;
                        string QualName = "";
                        // Without positions this table stays empty, so hasQual and isMandatory
                        // stay false and the person is assigned without a qualification prompt.
                        DataTable dtModQual = new DataTable();
                        if (_mitPos)
                        {
                            dtModQual = _wacheDB.GetQualifikationenByPositionID(iPosID);
                        }
                        if (dtModQual != null && dtModQual.Rows.Count > 0)
                        {
                            // The loop stops at the first mandatory qualification the person
                            // lacks (CheckQualifikation is true then). Otherwise hasQual ends as
                            // the result for the last row.
                            foreach (DataRow row in dtModQual.Rows)
                            {
                                int iQualID = Convert.ToInt32(row["QualifikationID"]);
                                hasQual = _wacheDB.CheckQualifikation(iPersID, iQualID);
                                if (hasQual)
                                {
                                    isMandatory = Convert.ToBoolean(row["QualifikationPflicht"]);
                                    if (isMandatory)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            hasQual = false;
                            isMandatory = false;
                        }
                        string cellValue = "";
                        if (dataGridView1.Rows[hit.RowIndex].Cells[hit.ColumnIndex].Value != null)
                        {
                            cellValue = dataGridView1.Rows[hit.RowIndex].Cells[hit.ColumnIndex].Value.ToString();
                        }
                        // An empty cell gets a new assignment through AddWacheZuordnung; an
                        // occupied one goes through the overwrite prompt and UpdateWacheZuordnung.
                        if (String.IsNullOrEmpty(cellValue))
                        {
                            // When hasQual is false the assignment is written with no prompt and
                            // the count is raised.
                            if (!hasQual)
                            {
                                dataGridView1.Rows[hit.RowIndex].Cells[hit.ColumnIndex].Value = maName;
                                _wacheDB.AddWacheZuordnung(modID, iPosID, iPersID, _datum, "", "");
                                if (Global.dicZuweisungen.ContainsKey(iPersID))
                                {
                                    int anzahlZuweisungen = Global.dicZuweisungen[iPersID];
                                    Global.dicZuweisungen[iPersID] = anzahlZuweisungen + 1;
                                }
                                else
                                {
                                    Global.dicZuweisungen.Add(iPersID, 1);
                                }
                                // White replaces the red shown for an unfilled mandatory position.
                                dataGridView1.Rows[hit.RowIndex].Cells[hit.ColumnIndex].Style.BackColor = Color.White;
                            }
                            else
                            {
                                // A mandatory case is only reported and nothing is written;
                                // otherwise the user may still confirm with OK.
                                if (isMandatory)
                                {
                                    DialogResult dr = MessageBox.Show("Die von Ihnen ausgewählte Person hat nicht die benötigte Qualifikation '" + QualName + "' um diese Position auszufüllen",
                                                     "Fehlende Qualifikation",
                                                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else
                                {
                                    // Passed as the additional info of the assignment and left
                                    // empty here.
                                    string strZusatzInfo = "";
                                    DialogResult dr = MessageBox.Show("Die von Ihnen ausgewählte Person hat nicht die benötigte Qualifikation '" + QualName + "' um diese Position auszufüllen",
                                                                  "Fehlende Qualifikation",
                                                                  MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                                    if (dr == DialogResult.OK)
                                    {
                                        dataGridView1.Rows[hit.RowIndex].Cells[hit.ColumnIndex].Value = maName;
                                        _wacheDB.AddWacheZuordnung(modID, iPosID, iPersID, _datum, strZusatzInfo, "");
                                        if (Global.dicZuweisungen.ContainsKey(iPersID))
                                        {
                                            int anzahlZuweisungen = Global.dicZuweisungen[iPersID];
                                            Global.dicZuweisungen[iPersID] = anzahlZuweisungen + 1;
                                        }
                                        else
                                        {
                                            Global.dicZuweisungen.Add(iPersID, 1);
                                        }
                                        dataGridView1.Rows[hit.RowIndex].Cells[hit.ColumnIndex].Style.BackColor = Color.White;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Dropping the person whose name the cell already shows does nothing.
                            if (cellValue != maName)
                            {
                                // A person lacking a mandatory qualification is refused here as on an empty cell.
                                if (hasQual && isMandatory)
                                {
                                    MessageBox.Show("Die von Ihnen ausgewählte Person hat nicht die benötigte Qualifikation '" + QualName + "' um diese Position auszufüllen",
                                                    "Fehlende Qualifikation",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                                DialogResult dr = MessageBox.Show("Es ist bereits ein Eintrag vorhanden. " +
                                                                  "\r\nSoll dieser überschrieben werden?", "Überschreiben",
                                                                  MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                                if (dr == DialogResult.Yes)
                                {
                                    // The previous person is read before the update, because
                                    // afterwards the lookup would return the new person and the
                                    // old count could not be lowered.
                                    int iOldPersID = _wacheDB.GetWachZuordnungPersonalID(modID, iPosID, _datum);
                                    dataGridView1.Rows[hit.RowIndex].Cells[hit.ColumnIndex].Value = maName;
                                    _wacheDB.UpdateWacheZuordnung(modID, iPosID, iPersID, _datum, "");
                                    if (Global.dicZuweisungen.ContainsKey(iPersID))
                                    {
                                        int anzahlZuweisungen = Global.dicZuweisungen[iPersID];
                                        Global.dicZuweisungen[iPersID] = anzahlZuweisungen + 1;
                                    }
                                    else
                                    {
                                        Global.dicZuweisungen.Add(iPersID, 1);
                                    }

                                    // The old person's count is lowered, and the key is removed at
                                    // 1 so ContainsKey means the person has at least one
                                    // assignment.
                                    if (Global.dicZuweisungen.ContainsKey(iOldPersID))
                                    {
                                        int anzahlZuweisungen = Global.dicZuweisungen[iOldPersID];
                                        if (anzahlZuweisungen > 1)
                                        {
                                            Global.dicZuweisungen[iOldPersID] = anzahlZuweisungen - 1;
                                        }
                                        else
                                        {
                                            Global.dicZuweisungen.Remove(iOldPersID);
                                        }
                                    }
                                    dataGridView1.Rows[hit.RowIndex].Cells[hit.ColumnIndex].Style.BackColor = Color.White;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Any effect is accepted so a drop can fire anywhere on the grid; every check happens in
        /// dataGridView1_DragDrop.
        /// </summary>
        private void dataGridView1_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.All;
        }

        /// <summary>
        /// On a right-click over a non-empty person cell, shows a one-item menu that deletes that
        /// cell's assignment.
        /// </summary>
        private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo hit = dataGridView1.HitTest(e.X, e.Y);
                if (hit.RowIndex >= 0 && (hit.ColumnIndex >= 0))
                {
                    DataGridViewCell cell = (sender as DataGridView).Rows[hit.RowIndex].Cells[hit.ColumnIndex];
                    // Call sign combo cells get no delete menu.
                    if (cell.GetType() == typeof(DataGridViewComboBoxCell))
                    {
                        return;
                    }
                    // The cell becomes current so FileMenuItemClick can clear it through
                    // CurrentCell after the menu is clicked.
                    cell.DataGridView.CurrentCell = cell;
                    string cellValue = Convert.ToString(cell.Value);
                    // A new menu is built on each right-click, so its single item carries only
                    // this click's handler.
                    ContextMenuStrip menu = new ContextMenuStrip();
                    if (cellValue.Length > 0)
                    {
                        // The same column rule as in DragDrop: the position label column offers no
                        // delete.
                        if (hit.RowIndex >= 0 && ((hit.ColumnIndex > 0 && _mitPos) || !_mitPos ))
                        {
                            ToolStripMenuItem m = new ToolStripMenuItem("'" + cellValue + "' löschen!");
                            m.Image = Properties.Resources.delete;
                            menu.Items.Add(m);
                            object posID = cell.Tag;
                            int iModulID = 0;
                            string sModulID = dataGridView1.Columns[hit.ColumnIndex].Name;
                            iModulID = Convert.ToInt32(sModulID);

                            int iDelPosID = 0;
                            if (_mitPos)
                            { 
                                iDelPosID = Convert.ToInt32(posID);
                            }
                            else
                            {
                                // Without positions the row index is the position ID, as in
                                // DragDrop.
                                iDelPosID = hit.RowIndex;
                            }
                            // Kept in fields because the menu click arrives later as a separate
                            // event with no cell information.
                            _delPosID = iDelPosID;
                            _delModID = iModulID;
                            menu.Items[0].Click += FileMenuItemClick;
                            menu.Show(dataGridView1, new Point(e.X, e.Y));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the assignment picked by the last right-click, using _delModID and _delPosID
        /// with _datum.
        /// </summary>
        private void FileMenuItemClick(object sender, EventArgs e)
        {
            // The person is read before deleting, since afterwards the assignment can no longer be
            // looked up to lower that person's count.
            int persID = _wacheDB.GetWachZuordnungPersonalID(_delModID, _delPosID, _datum);
            _wacheDB.DeleteWacheZuordnung(_delModID, _delPosID, _datum);
            // CurrentCell is the cell made current by the right-click.
            dataGridView1.CurrentCell.Value = "";
            // Decrements the count, or removes the key when it reaches 1, in the same way as an
            // overwrite in DragDrop.
            if (Global.dicZuweisungen.ContainsKey(persID))
            {
                int anzahlZuweisungen = Global.dicZuweisungen[persID];
                if (anzahlZuweisungen > 1)
                {
                    Global.dicZuweisungen[persID] = anzahlZuweisungen - 1;
                }
                else
                {
                    Global.dicZuweisungen.Remove(persID);
                }
            }
        }

        private void dataGridView1_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void dataGridView1_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// The grid shows a ComboBox editing control only for the call sign cells, so only that
        /// control gets the selection handler.
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            ComboBox cmbBox = e.Control as ComboBox;
            if (cmbBox != null)
            {
               // Detach any existing handler to avoid invoking twice
                cmbBox.SelectedIndexChanged -= new System.EventHandler(this.ComboBox_SelectedIndexChanged);
               // Attach an event handler.
                cmbBox.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            }
        }

        /// <summary>
        /// Writes the picked call sign as an assignment with position 0 and person 0 for the module
        /// whose ID is in the current cell's Tag, matching how the constructor reads call signs
        /// back.
        /// </summary>
        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ComboBox c = (ComboBox)sender;
                // Convert.ToInt32 of the Tag fails if the current cell is not a call sign cell;
                // the empty catch then drops the write without any message.
                int iModulID = Convert.ToInt32(dataGridView1.CurrentCell.Tag);
                // c.Text is the text of the item just selected in the drop-down.
                string sKennung = c.Text;
                if (sKennung != null)
                    _wacheDB.AddWacheZuordnung(iModulID, 0, 0, _datum, "", sKennung);
            }
            catch
            { }
        }
    }
}
