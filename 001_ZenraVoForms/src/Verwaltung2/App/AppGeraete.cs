/*
 * Shows the APP_GERAETE table as a grouped list of devices and lets the user activate, deactivate,
 * rename or delete the selected one. fillListview rebuilds every row from the database and turns
 * user IDs into names through getBenutzerByID. Each action handler writes to the database and then
 * calls fillListview again rather than patching the row in place. The selected row carries the
 * record ID as a string in its Tag and the active flag as a bool in the Tag of sub-item 1;
 * checkControlStatus and the handlers read both from there, and UpdateStatus limits activation to
 * the licensed user count.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ZenraVo.CTR;
using ZenraVo.CTR.Sprache;
using ZenraVo.DAL;

#endregion

namespace ZenraVo.Forms.Verwaltung2.App
{
    public partial class AppGeraete : UserControl
    {

        #region Private Fields

        /// <summary>
        /// Holds the table from the most recent fillListview call and is replaced on every reload.
        /// </summary>
        private DataTable dt = null;

        #endregion

        #region Constructors

        #region Public Constructors

        public AppGeraete()
        {
            InitializeComponent();

            this.tsbtnHeaderDeaktivieren.Enabled = false;
            this.tsbtnHeaderLoeschen.Enabled = false;

            //Header hinzufügen
            this.elnoNoLvGeraete.Columns.Add(new ElnoNoColumnHeader("UniqueID", 200));
            // Column order must match the order in which fillListview adds sub-items: UniqueID as
            // the item text, then Aktiv as sub-item 1, Name, Modell, Firmware, last user, last
            // login and bound users. checkControlStatus and tsbtnHeaderDeaktivieren_Click read the
            // Aktiv flag by position 1, so inserting a column before it breaks them.
            ElnoNoBoolColumnHeader accountStatus = new ElnoNoBoolColumnHeader("Aktiv", 100);
            accountStatus.Editable = false;
            accountStatus.Name = "Aktiv";
            accountStatus.TrueImage = ZenraVo.Properties.Resources.phone;
            accountStatus.FalseImage = ZenraVo.Properties.Resources.phone_delete;
            this.elnoNoLvGeraete.Columns.Add(accountStatus);
            this.elnoNoLvGeraete.Columns.Add(new ElnoNoColumnHeader("Name", 200));
            this.elnoNoLvGeraete.Columns.Add(new ElnoNoColumnHeader("Modell", 200));
            this.elnoNoLvGeraete.Columns.Add(new ElnoNoColumnHeader("Firmware", 200));
            this.elnoNoLvGeraete.Columns.Add(new ElnoNoColumnHeader("Letzter Benutzer", 200));
            this.elnoNoLvGeraete.Columns.Add(new ElnoNoColumnHeader("Letzter Login", 200));
            this.elnoNoLvGeraete.Columns.Add(new ElnoNoColumnHeader("Angemeldete Benutzer", 200));


            //ListView füllen
            fillListview();

            //Dialogsprache einstellen
            clsSprache.changeLanguage(this);
        }

        #endregion

        #endregion

        #region Methods

        #region Private Methods

        /// <summary>
        /// Loads all devices without a filter and rebuilds the list from scratch, so any selection
        /// is lost. Each row's database ID is stored in the item Tag as a string, and the handlers
        /// parse it back to int.
        /// </summary>
        private void fillListview()
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string sql = "SELECT ID, Aktiv, UniqueID, Name, Modell, Firmware, BenutzerIDs, LastUser, LastLogin, CustomName FROM APP_GERAETE";
            dt = GlobalData.DB.DAL.getDataTable(sql, parameters);
            this.elnoNoLvGeraete.Items.Clear();
            ListViewGroup lvgr = null;
            foreach (DataRow row in dt.Rows)
            {
                ListViewItem item = new ListViewItem(row["UniqueID"].ToString());
                item.Tag = row["ID"].ToString();
                // The bit column is read through its string form, e.g. "True", which
                // Convert.ToBoolean parses. The flag decides both the bool sub-item and whether
                // the row goes into the Aktiv group or the Inaktiv group.
                if (Convert.ToBoolean(row["Aktiv"].ToString()))
                {
                    ElnoNoBoolListViewSubItem subitem = new ElnoNoBoolListViewSubItem(true);
                    // The state is also kept in Tag because checkControlStatus and the toggle
                    // handler read it from there.
                    subitem.Tag = true;
                    subitem.Name = "Aktiv";
                    item.SubItems.Add(subitem);
                    lvgr = this.elnoNoLvGeraete.Groups["lvgAktiviert"];
                }
                else
                {
                    ElnoNoBoolListViewSubItem subitem = new ElnoNoBoolListViewSubItem(false);
                    subitem.Name = "Aktiv";
                    subitem.Tag = false;
                    item.SubItems.Add(subitem);
                    lvgr = this.elnoNoLvGeraete.Groups["lvgDeaktiviert"];
                }
                string name = row["Name"].ToString();
                // A non-empty CustomName takes precedence over the Name column, so a row with Name
                // "A" and CustomName "Lager" shows "Lager".
                if (!string.IsNullOrEmpty(row["CustomName"].ToString()))
                {
                    name = row["CustomName"].ToString();
                }
                item.SubItems.Add(name);
                item.SubItems.Add(row["Modell"].ToString());
                item.SubItems.Add(row["Firmware"].ToString());
                int lastuser = 0;
                // An empty or non-numeric LastUser leaves lastuser at 0; when no user row comes
                // back, the column stays empty.
                Int32.TryParse(row["LastUser"].ToString(), out lastuser);
                DataRow rowlastuser = GlobalData.DB.getBenutzerByID(lastuser);
                if (rowlastuser != null)
                {
                    item.SubItems.Add(rowlastuser["Vorname"].ToString() + " " + rowlastuser["Nachname"].ToString());
                }
                else
                {
                    item.SubItems.Add("");
                }
                item.SubItems.Add(row["LastLogin"].ToString());
                // BenutzerIDs is a comma-separated ID list, e.g. "3, 7". Each part is trimmed,
                // parsed and looked up, and the users found are joined as "Vorname Nachname"
                // separated by ", ". An empty list still yields one empty part, which parses to 0
                // and is looked up like any other ID.
                string bindList = row["BenutzerIDs"].ToString();
                string[] ids = bindList.Split(',');
                string userReturn = "";
                foreach (string idString in ids)
                {
                    int id = 0;
                    Int32.TryParse(idString.Trim(), out id);
                    DataRow rowBenutzer = GlobalData.DB.getBenutzerByID(id);
                    if (rowBenutzer != null)
                    {
                        if (userReturn.Length > 0)
                        {
                            userReturn += ", " + rowBenutzer["Vorname"].ToString() + " " + rowBenutzer["Nachname"].ToString();
                        }
                        else
                        {
                            userReturn = rowBenutzer["Vorname"].ToString() + " " + rowBenutzer["Nachname"].ToString();
                        }
                    }
                    else
                    {
                        // An ID with no matching user replaces all text built so far with
                        // "unbekannt", and users found after it are appended to that text. For
                        // example, IDs "3,99,7" with 99 unknown give "unbekannt, " followed by the
                        // name of user 7.
                        userReturn = "unbekannt";
                    }
                }
                item.SubItems.Add(userReturn);
                item.Group = lvgr;
                this.elnoNoLvGeraete.Items.Add(item);
            }
        }

        /// <summary>
        /// Sets the toggle button's caption from the selected row's active flag and enables the
        /// three action buttons. It reads SelectedItems[0] before any count check, so the selection
        /// handler calls it only when a row is selected.
        /// </summary>
        private void checkControlStatus()
        {
            ElnoNoBoolListViewSubItem item = (ElnoNoBoolListViewSubItem) elnoNoLvGeraete.SelectedItems[0].SubItems[1];
            if (item != null)
            {
                bool aktiv = (bool) item.Tag;
                if (aktiv)
                {
                    this.tsbtnHeaderDeaktivieren.Text = "Gerät deaktivieren";
                }
                else
                {
                    this.tsbtnHeaderDeaktivieren.Text = "Gerät aktivieren";
                }
            }

            if (this.elnoNoLvGeraete.SelectedIndices.Count > 0)
            {
                this.tsbtnHeaderLoeschen.Enabled = true;
                this.tsbtnHeaderDeaktivieren.Enabled = true;
                this.tsbtnHeaderRename.Enabled = true;
            }
            else
            {
                this.tsbtnHeaderLoeschen.Enabled = false;
                this.tsbtnHeaderDeaktivieren.Enabled = false;
                this.tsbtnHeaderRename.Enabled = false;
            }
        }

        /// <summary>
        /// Toggles a device, where aktiv is its current state: true writes 0 and false writes 1. It
        /// returns false only when activation is refused by the license limit. An id of 0 or less
        /// skips the database but still returns true, so the caller reloads the list.
        /// </summary>
        private bool UpdateStatus(int id, bool aktiv)
        {
            if (id > 0)
            {
                DataAccessParameterCollection parameters = new DataAccessParameterCollection();
                string sql = "UPDATE APP_GERAETE SET Aktiv = @AKTIV WHERE ID = @ID";
                if (aktiv)
                {
                    parameters.Add("@ID", id, SqlDbType.Int);
                    parameters.Add("@AKTIV", 0, SqlDbType.Bit);
                }
                else
                {
                    DataAccessParameterCollection paramsAktivGeraete = new DataAccessParameterCollection();
                    // Activation is allowed only while the number of active devices is strictly
                    // below ProductUserCount. With a limit of 5, four active devices allow one
                    // more and five refuse it. A limit that fails to parse becomes 0, which
                    // refuses every activation.
                    string sqlAktivGeraete = "SELECT COUNT(ID) FROM APP_GERAETE WHERE Aktiv = 1";
                    string aktivGeraete = GlobalData.DB.DAL.getScalar(sqlAktivGeraete, parameters);
                    string userCount = GlobalData.License.ProductUserCount;
                    int aGeraete = 0;
                    int uCount = 0;
                    Int32.TryParse(aktivGeraete, out aGeraete);
                    Int32.TryParse(userCount, out uCount);
                    if (aGeraete < uCount)
                    {
                        parameters.Add("@ID", id, SqlDbType.Int);
                        parameters.Add("@AKTIV", 1, SqlDbType.Bit);
                    }
                    else
                    {
                        MessageBox.Show("Die maximale Anzahl an registrierbaren Geräten ist bereits erreicht.", "Lizenzüberschreitung");
                        return false;
                    }
                }
                GlobalData.DB.DAL.ExecuteNonQuery(sql, parameters);
            }
            return true;
        }

        #endregion

        #endregion

        #region Event Handling

        #region Private Event Handling

        /// <summary>
        /// Runs on every selection change. With nothing selected it disables delete and toggle
        /// directly, because checkControlStatus needs a selected item.
        /// </summary>
        private void elnoNoLvGeraete_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.elnoNoLvGeraete.SelectedIndices.Count > 0)
            {
                checkControlStatus();
            }
            else
            {
                this.tsbtnHeaderLoeschen.Enabled = false;
                this.tsbtnHeaderDeaktivieren.Enabled = false;
            }
        }

        private void tsbtnHeaderLoeschen_Click(object sender, EventArgs e)
        {
            if (this.elnoNoLvGeraete.SelectedIndices.Count > 0)
            {
                int id = 0;
                // The Tag holds the ID string from fillListview; if it fails to parse, id stays 0
                // and is still used in the DELETE.
                Int32.TryParse(this.elnoNoLvGeraete.SelectedItems[0].Tag.ToString(), out id);
                DialogResult dlgRes = MessageBox.Show("Wirklich löschen?", "Löschen bestätigen", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dlgRes == DialogResult.Yes)
                {
                    // Database errors here are caught and discarded, and the list is reloaded in
                    // either case, so the view shows the table's current content whether or not
                    // the delete succeeded.
                    try
                    {
                        DataAccessParameterCollection parameters = new DataAccessParameterCollection();
                        string sql = "DELETE FROM APP_GERAETE WHERE ID = @ID";
                        parameters.Add("@ID", id, SqlDbType.Int);
                        GlobalData.DB.DAL.ExecuteNonQuery(sql, parameters);
                    }
                    catch (Exception)
                    {
                    }
                    fillListview();
                }
            }
        }

        private void tsbtnHeaderDeaktivieren_Click(object sender, EventArgs e)
        {
            if (this.elnoNoLvGeraete.SelectedIndices.Count > 0)
            {
                // The current flag comes from the Tag set in fillListview, not from the database,
                // so UpdateStatus toggles relative to what the list last showed.
                bool aktiv = (bool)this.elnoNoLvGeraete.SelectedItems[0].SubItems[1].Tag;
                string id = this.elnoNoLvGeraete.SelectedItems[0].Tag.ToString();
                int idInt = 0;
                Int32.TryParse(id, out idInt);
                if (UpdateStatus(idInt, aktiv))
                {
                    fillListview();
                }
            }
        }

        private void tsbtnRefresh_Click(object sender, EventArgs e)
        {
            fillListview();
        }

        private void tsbtnHeaderRename_Click(object sender, EventArgs e)
        {
            if (this.elnoNoLvGeraete.SelectedItems.Count > 0)
            {
                string id = this.elnoNoLvGeraete.SelectedItems[0].Tag.ToString();
                int idInt = 0;
                Int32.TryParse(id, out idInt);
                CustomNameBearbeiten form = new CustomNameBearbeiten(idInt);
                form.ShowDialog();
                // The list is reloaded only when the dialog ends with OK; any other result leaves
                // the rows as they were.
                if (form.DialogResult == DialogResult.OK)
                {
                    fillListview();
                }
            }
        }
        #endregion

        #endregion
    }
}
