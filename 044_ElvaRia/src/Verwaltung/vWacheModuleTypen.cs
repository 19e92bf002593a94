/*
 * A user control that lists the module types from the database in a list view and lets the user
 * create, edit, delete and reorder them. setDAL must run before the control loads, because the
 * Load handler reads through db at once. Each list item keeps its source DataRow in Tag, and the
 * button handlers read ID, Reihenfolge and the other columns from that row. After list reloads,
 * updateReihenfolge writes each item's list index back as its stored Reihenfolge, so the stored
 * order becomes 0, 1, 2 and so on in list order. Selection changes run checkControlStatus, which
 * enables or disables the edit, delete and move buttons.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ZenraVo.DAL;
using ElvaRia.Properties;

namespace ElvaRia.Verwaltung
{
    public partial class vWacheModuleTypen : UserControl
    {

        /// <summary>
        /// The visible columns are added here in code; the designer's header fields are never
        /// attached to the list view. Their order (name, bool, field count) must match the order in
        /// which fillListview adds subitems.
        /// </summary>
        public vWacheModuleTypen()
        {
            InitializeComponent();
            huDListView1.Columns.Add(new ZenraVo.CTR.ElnoNoColumnHeader("Name", 200));

            // The bool column draws Resources.Haken for true and Resources.Kasten for false, and
            // Editable = false keeps the user from toggling it in the list.
            ZenraVo.CTR.ElnoNoBoolColumnHeader colMitPositionen = new ZenraVo.CTR.ElnoNoBoolColumnHeader("mit Positionen", 100);
            colMitPositionen.Editable = false;
            colMitPositionen.TrueImage = Resources.Haken;
            colMitPositionen.FalseImage = Resources.Kasten;

            huDListView1.Columns.Add(colMitPositionen);
            huDListView1.Columns.Add(new ZenraVo.CTR.ElnoNoColumnHeader("Anzahl Felder", 100));
        }

        /// <summary>
        /// Stores the data access object and builds the WacheDB wrapper over it; the load, delete,
        /// reorder and dialog calls all rely on one or both being set.
        /// </summary>
        public void setDAL(DataAccessSQLClient dal)
        {
            this.dal = dal;
            this.db = new BLL.WacheDB(dal);
        }

        /// <summary>
        /// Fills the list first, because updateReihenfolge numbers the types by their position in
        /// the filled list.
        /// </summary>
        private void vWacheModuleTypen_Load(object sender, EventArgs e)
        {
            fillListview("");
            updateReihenfolge();
        }

        /// <summary>
        /// Rebuilds the list from a fresh read of all module types. Every caller passes an empty
        /// string, so no filter is applied.
        /// </summary>
        private void fillListview(string psuchtext)
        {
            huDListView1.Items.Clear();
            // dtModTyp is replaced on each call; the create and edit dialogs receive this table.
            dtModTyp = db.GetModultypen();

            if (dtModTyp != null)
            {
                //Filtern, falls gesuchter Name angegeben wurde
                if (!string.IsNullOrEmpty(psuchtext))
                {
                    DataView dv = new DataView(dtModTyp);
                    // For psuchtext "ab" the filter is Name like '%ab%', which keeps names
                    // containing "ab". ToTable copies the matches into a new table, so dtModTyp
                    // then holds only those rows.
                    dv.RowFilter = "Name like '%" + psuchtext + "%'";
                    dtModTyp = dv.ToTable();
                }

                foreach (DataRow dr in dtModTyp.Rows)
                {
                    ZenraVo.CTR.ElnoNoListViewItem item = new ZenraVo.CTR.ElnoNoListViewItem(dr["Name"].ToString());
                    // MitPositionen is converted through its string form, so the column must read
                    // as "True" or "False", as a bool column does.
                    if (Convert.ToBoolean(dr["MitPositionen"].ToString()))
                    {
                        item.SubItems.Add(new ZenraVo.CTR.ElnoNoBoolListViewSubItem(true));
                    }
                    else
                    {
                        item.SubItems.Add(new ZenraVo.CTR.ElnoNoBoolListViewSubItem(false));
                    }
                    item.SubItems.Add(dr["Felder"].ToString());
                    // The DataRow in Tag is the only link from a list item back to its ID and
                    // Reihenfolge.
                    item.Tag = dr;
                    huDListView1.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Opens the dialog in Neu mode with no row. On OK the list is reloaded and renumbered, and
        /// edit and delete are disabled because the reload leaves nothing selected.
        /// </summary>
        private void tsbtnModultypAnlegen_Click(object sender, EventArgs e)
        {
            WacheModulTypen wmt = new WacheModulTypen(WacheModulTypen.Status.Neu, null, dal, dtModTyp);
            if (wmt.ShowDialog() == DialogResult.OK)
            {
                this.fillListview("");
                this.updateReihenfolge();
                this.tsbtnModultypBearbeiten.Enabled = false;
                this.tsbtnModultypLoeschen.Enabled = false;
            }
        }

        /// <summary>
        /// Opens the dialog in Aktualisieren mode with the selected row. Unlike creation, OK here
        /// reloads the list without renumbering.
        /// </summary>
        private void tsbtnModultypBearbeiten_Click(object sender, EventArgs e)
        {
            if (huDListView1.SelectedIndices.Count > 0)
            {
                DataRow dr = huDListView1.SelectedItems[0].Tag as DataRow;
                WacheModulTypen wmt = new WacheModulTypen(WacheModulTypen.Status.Aktualisieren, dr, dal, dtModTyp);
                if (wmt.ShowDialog() == DialogResult.OK)
                {
                    this.fillListview("");
                    this.tsbtnModultypBearbeiten.Enabled = false;
                    this.tsbtnModultypLoeschen.Enabled = false;
                }
            }
        }

        private void tsbtnModultypLoeschen_Click(object sender, EventArgs e)
        {
            if (huDListView1.SelectedIndices.Count > 0)
            {
                //ID des zu löschenden Elementes holen
                DataRow dr = huDListView1.SelectedItems[0].Tag as DataRow;
                int iTypID = Convert.ToInt32(dr["ID"]);

                //prüfen, ob der zu löschende Modultyp noch von einem Modul verwendet wird
                //sollte das so sein, kann der Typ nicht gelöscht werden
                DataAccessParameterCollection parameter = new DataAccessParameterCollection();
                string sSql = "SELECT COUNT(*) FROM MOD_WACHE_MODULE WHERE ModulTypID = @ID";
                parameter.Add("@ID", iTypID, System.Data.SqlDbType.Int);
                // getScalar returns the count as a string, which is parsed below.
                string count = dal.getScalar(sSql, parameter);

                int iResult = -1;
                // The outcome splits three ways: a count of 0 asks for confirmation, any other
                // number reports that modules still use the type, and an unparsable result shows a
                // system error.
                if (int.TryParse(count, out iResult) && iResult == 0)
                {
                    DialogResult dr1 = MessageBox.Show("Wirklich löschen?", "Löschen bestätigen", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr1 == DialogResult.Yes)
                    {
                        db.DeleteModultyp(iTypID);
                        this.fillListview("");
                    }
                    // Edit and delete are disabled whether the user answered Yes or No.
                    this.tsbtnModultypBearbeiten.Enabled = false;
                    this.tsbtnModultypLoeschen.Enabled = false;
                }
                else if (int.TryParse(count, out iResult) && iResult != 0)
                {
                    MessageBox.Show("Es existieren noch Module, die diesen Modultypen verwenden.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("Systemfehler.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Sets the button states from the current selection. With no selection all four action
        /// buttons are off.
        /// </summary>
        private void checkControlStatus()
        {
            if (huDListView1.SelectedIndices.Count > 0)
            {
                DataRow dr = huDListView1.SelectedItems[0].Tag as DataRow;
                int iTypID = Convert.ToInt32(dr["ID"]);

                //Erreichnen der Reihenfolgennummern, um zu überprüfen, ob die Up oder Down-Buttons auf enabled zu setzen sind
                int iReihenfolge = Convert.ToInt32(dr["Reihenfolge"]);
                // Example with stored values 0 to 4: a row at 4 gets Down off and Up on, a row at
                // 0 gets Up off and Down on, a row at 2 gets both on, and a single row with 0 as
                // both max and min gets both off.
                int iReihenfolgeMax = db.GetMaxReihenfolge("MOD_WACHE_MODULTYPEN", 0);

                // The last position disables Down and the first disables Up. A row that is both
                // the maximum and the minimum disables both. Both limits come from the database, not
                // from the list.
                if (iReihenfolgeMax == iReihenfolge)
                {
                    tsbtnDown.Enabled = false;
                    tsbtnUp.Enabled = db.GetMinReihenfolge("MOD_WACHE_MODULTYPEN", 0) != iReihenfolge;
                }
                else
                {
                    int iReihenfolgeMin = db.GetMinReihenfolge("MOD_WACHE_MODULTYPEN", 0);
                    if (iReihenfolgeMin == iReihenfolge)
                    {
                        tsbtnDown.Enabled = true;
                        tsbtnUp.Enabled = false;
                    }
                    else
                    {
                        tsbtnDown.Enabled = true;
                        tsbtnUp.Enabled = true;
                    }
                }

                //Buttons für das Bearbeiten und Löschen auf enabled setzen
                this.tsbtnModultypBearbeiten.Enabled = true;
                this.tsbtnModultypLoeschen.Enabled = true;
            }
            else
            {
                this.tsbtnModultypBearbeiten.Enabled = false;
                this.tsbtnModultypLoeschen.Enabled = false;
                this.tsbtnUp.Enabled = false;
                this.tsbtnDown.Enabled = false;
            }
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            checkControlStatus();
        }

        private void tstxtSuchen_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Moves the selected type one place up by swapping Reihenfolge with the type whose value
        /// is one less. Example: the selected row has 3; it is written as 2, and the row that had 2
        /// is written as 3.
        /// </summary>
        private void tsbtnUp_Click(object sender, EventArgs e)
        {
            DataRow drCurrentRow = huDListView1.SelectedItems[0].Tag as DataRow;

            if (drCurrentRow != null)
            {
                int iIndex = huDListView1.SelectedItems[0].Index;

                int iID = Convert.ToInt32(drCurrentRow["ID"]);
                int iReihenfolge = Convert.ToInt32(drCurrentRow["Reihenfolge"]);
                string sName = drCurrentRow["Name"].ToString();
                bool bMitPositionen = Convert.ToBoolean(drCurrentRow["MitPositionen"]);
                int iAnzahlFelder = 0;
                int.TryParse(drCurrentRow["Felder"].ToString(), out iAnzahlFelder);
                string sKennungen = drCurrentRow["Kennungen"].ToString();

                // The swap runs over a fresh read of all module types, not over dtModTyp, so rows
                // missing from the list are still checked.
                DataTable dtab = db.GetModultypen();
                if (dtab != null && dtab.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtab.Rows)
                    {
                        int iTmpID = Convert.ToInt32(dr["ID"]);
                        int iTmpReihenfolge = Convert.ToInt32(dr["Reihenfolge"]);
                        string sTmpName = dr["Name"].ToString();
                        string sTmpKennungen = dr["Kennungen"].ToString();
                        int iTmpAnzahlFelder = 0; 
                        int.TryParse(dr["Felder"].ToString(), out iTmpAnzahlFelder);
                        bool bTmpMitPositionen = Convert.ToBoolean(dr["MitPositionen"]);

                        //Zu verändernden Eintrag hinsichtlich seiner Reihenfolge um Eine nach oben setzen
                        //Neues Element bekommt die bisherige Reihenfolge des zuvor aktuellen Eintrags. Der Tabelleneintrag an der neuen Position bekommt die Reihenfolge 1 nach unten verschoben, also die Reihenfolge des aktuellen Eintrages

                        if (iTmpID == iID)
                        {
                            iTmpReihenfolge = iTmpReihenfolge - 1;
                            // UpdateModultyp writes back all columns of the row; only Reihenfolge
                            // differs from the values just read.
                            db.UpdateModultyp(iTmpID, sTmpName, bTmpMitPositionen, iTmpAnzahlFelder, iTmpReihenfolge,sTmpKennungen);
                        }
                        else
                        {
                            if (iTmpReihenfolge == iReihenfolge - 1)
                            {
                                iTmpReihenfolge = iTmpReihenfolge + 1;
                                db.UpdateModultyp(iTmpID, sTmpName, bTmpMitPositionen, iTmpAnzahlFelder, iTmpReihenfolge, sTmpKennungen);
                            }
                        }
                    }

                    this.fillListview("");
                    // After the reload the moved type is expected one place higher, at index - 1,
                    // so it is selected and focused there again.
                    iIndex = iIndex - 1;
                    huDListView1.Items[iIndex].Selected = true;
                    huDListView1.Items[iIndex].Focused = true;
                }
                // Renumbers from the new list positions so the stored values stay 0 to n-1.
                this.updateReihenfolge();
            }
        }

        /// <summary>
        /// Mirror of tsbtnUp_Click: the selected type's Reihenfolge rises by one and the type
        /// holding the next value drops by one. Example: the selected row has 2; it becomes 3, and
        /// the row that had 3 becomes 2.
        /// </summary>
        private void tsbtnDown_Click(object sender, EventArgs e)
        {
            DataRow drCurrentRow = huDListView1.SelectedItems[0].Tag as DataRow;

            if (drCurrentRow != null)
            {
                int iIndex = huDListView1.SelectedItems[0].Index;

                int iID = Convert.ToInt32(drCurrentRow["ID"]);
                int iReihenfolge = Convert.ToInt32(drCurrentRow["Reihenfolge"]);
                string sName = drCurrentRow["Name"].ToString();
                bool bMitPositionen = Convert.ToBoolean(drCurrentRow["MitPositionen"]);
                int iAnzahlFelder = 0;
                int.TryParse(drCurrentRow["Felder"].ToString(),out iAnzahlFelder);
                string sKennungen = drCurrentRow["Kennungen"].ToString();

                DataTable dtab = db.GetModultypen();
                if (dtab != null && dtab.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtab.Rows)
                    {
                        int iTmpID = Convert.ToInt32(dr["ID"]);
                        int iTmpReihenfolge = Convert.ToInt32(dr["Reihenfolge"]);
                        string sTmpName = dr["Name"].ToString();
                        string sTmpKennungen = dr["Kennungen"].ToString();
                        int iTmpAnzahlFelder = 0;
                        int.TryParse(dr["Felder"].ToString(), out iTmpAnzahlFelder);
                        bool bTmpMitPositionen = Convert.ToBoolean(dr["MitPositionen"]);

                        //Zu verändernden Eintrag hinsichtlich seiner Reihenfolge um Eine nach unten setzen
                        //Neues Element bekommt die bisherige Reihenfolge des zuvor aktuellen Eintrags. Der Tabelleneintrag an der neuen Position bekommt die Reihenfolge 1 nach unten verschoben, also die Reihenfolge des aktuellen Eintrages
                        if (iTmpID == iID)
                        {
                            iTmpReihenfolge = iTmpReihenfolge + 1;
                            db.UpdateModultyp(iTmpID, sTmpName, bTmpMitPositionen, iTmpAnzahlFelder, iTmpReihenfolge, sTmpKennungen);
                        }
                        else
                        {
                            if (iTmpReihenfolge == iReihenfolge + 1)
                            {
                                iTmpReihenfolge = iTmpReihenfolge - 1;
                                db.UpdateModultyp(iTmpID, sTmpName, bTmpMitPositionen, iTmpAnzahlFelder, iTmpReihenfolge, sTmpKennungen);
                            }
                        }
                    }

                    this.fillListview("");
                    // The moved type is selected and focused again one place lower, at index + 1.
                    iIndex = iIndex + 1;
                    huDListView1.Items[iIndex].Selected = true;
                    huDListView1.Items[iIndex].Focused = true;
                    this.updateReihenfolge();
                }
            }
        }

        /// <summary>
        /// Writes each item's list index as its Reihenfolge, one UPDATE per item, so three items
        /// get 0, 1 and 2 in display order. The result follows whatever order fillListview
        /// produced.
        /// </summary>
        private void updateReihenfolge()
        {
            string sSql = "UPDATE MOD_WACHE_MODULTYPEN SET Reihenfolge = @Reihenfolge WHERE ID = @ID";

            for (int i = 0; i < huDListView1.Items.Count; i++)
            {
                DataAccessParameterCollection parameter = new DataAccessParameterCollection();
                parameter.Add("@Reihenfolge", i, SqlDbType.Int);
                DataRow dr = huDListView1.Items[i].Tag as DataRow;
                // The ID comes from the DataRow in the item's Tag, so each item must have been
                // built by fillListview.
                int iID = int.Parse(dr["ID"].ToString());
                parameter.Add("@ID", iID, SqlDbType.Int);

                dal.ExecuteNonQuery(sSql, parameter);
            }
        }
    }
}
