/*
 * Lists the current user's saved filters from five modules and lets the user delete one.
 * loadSavedFilter runs one query per module against TBL_ANWENDUNG, matching that module's key
 * prefix and the user's ID. It adds each row with the module's image index and stores the record
 * ID in the item Tag as a string. Deleting removes the record by that ID, reloads the whole list
 * and then calls GlobalData.refreshSavedInventarfilter.
 */
#region

using System;
using System.Data;
using System.Windows.Forms;
using ZenraVo.CTR.Sprache;
using ZenraVo.DAL;

#endregion

namespace ZenraVo.Forms.Verwaltung2.Benutzer
{
    public partial class BenutzerFilterVerwalten : Form
    {
        #region Fields

        #region Private Fields

        #endregion

        #endregion

        #region Constructors

        #region Public Constructors

        public BenutzerFilterVerwalten()
        {
            InitializeComponent();
            // The list is filled before the images are added. Items hold only the indices 0 to 4,
            // which match the order of the five Add calls below (Inventar, Personal,
            // Arbeitsberichte, Pruefungen, Lehrgang), so that order must be kept.
            loadSavedFilter();
            imageList1.Images.Add(Properties.Resources.inventar.ToBitmap());
            imageList1.Images.Add(Properties.Resources.personal.ToBitmap());
            imageList1.Images.Add(Properties.Resources.arbeitsberichte.ToBitmap());
            imageList1.Images.Add(Properties.Resources.pruefungen.ToBitmap());
            imageList1.Images.Add(Properties.Resources.lehrgang.ToBitmap());
            clsSprache.changeLanguage(this);
        }

        #endregion

        #endregion

        #region Methods

        #region Private Methods

        /// <summary>
        /// Returns Cancel to the caller of ShowDialog. Deletions made before this are already
        /// written to the database and are not undone.
        /// </summary>
        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Rebuilds the list from scratch, which is why it also serves as the refresh after a
        /// delete. Each module stores its filters under its own key prefix. The shown name is the
        /// key without that prefix and ".xml", e.g. "Settings.ZENRAVO-Personalfilter.Aktiv.xml"
        /// shows as "Aktiv".
        /// </summary>
        private void loadSavedFilter()
        {
            lvFilter.Items.Clear();
            int userID = GlobalData.CurrentUser.ID;
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            // One parameter collection serves all five queries, since each of them uses only
            // @UserID.
            parameters.Add("@UserID", userID, SqlDbType.Int);
            // LIKE with the prefix plus % selects only this module's keys, and ORDER BY Schluessel
            // sorts within the module. The modules appear one after another in the order of these
            // queries, not mixed together.
            string sql = "SELECT ID, Schluessel FROM TBL_ANWENDUNG WHERE Schluessel like 'Settings.ZENRAVO-Inventarfilter.%' and UserID = @UserID order by Schluessel";
            DataTable dt = GlobalData.DB.DAL.getDataTable(sql, parameters);
            // If a query returns a null table, that module is skipped and the remaining modules
            // still load.
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    string id = row["ID"].ToString();
                    string key = row["Schluessel"].ToString();
                    // Replace removes every occurrence, not only a leading or trailing one. For
                    // example, a key whose remainder after the prefix is "Alt.xml.xml" shows as
                    // "Alt".
                    string name = key.Replace("Settings.ZENRAVO-Inventarfilter.", "");
                    name = name.Replace(".xml", "");
                    ListViewItem item = new ListViewItem();
                    item.Text = name;
                    item.Tag = id;
                    // Index 0 is the first image added in the constructor; the other modules use 1
                    // to 4 the same way.
                    item.ImageIndex = 0;
                    item.StateImageIndex = 0;
                    this.lvFilter.Items.Add(item);
                }
            }

            // Personal
            sql = "SELECT ID, Schluessel FROM TBL_ANWENDUNG WHERE Schluessel like 'Settings.ZENRAVO-Personalfilter.%' and UserID = @UserID order by Schluessel";
            // Reusing dt is harmless because the previous module's rows are already in the list.
            dt = GlobalData.DB.DAL.getDataTable(sql, parameters);
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    string id = row["ID"].ToString();
                    string key = row["Schluessel"].ToString();
                    string name = key.Replace("Settings.ZENRAVO-Personalfilter.", "");
                    name = name.Replace(".xml", "");
                    ListViewItem item = new ListViewItem();
                    item.Text = name;
                    item.Tag = id;
                    item.ImageIndex = 1;
                    item.StateImageIndex = 1;
                    this.lvFilter.Items.Add(item);
                }
            }

            // Arbeitsberichte
            sql = "SELECT ID, Schluessel FROM TBL_ANWENDUNG WHERE Schluessel like 'Settings.ZENRAVO-Arbeitsberichtefilter.%' and UserID = @UserID order by Schluessel";
            dt = GlobalData.DB.DAL.getDataTable(sql, parameters);
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    string id = row["ID"].ToString();
                    string key = row["Schluessel"].ToString();
                    string name = key.Replace("Settings.ZENRAVO-Arbeitsberichtefilter.", "");
                    name = name.Replace(".xml", "");
                    ListViewItem item = new ListViewItem();
                    item.Text = name;
                    item.Tag = id;
                    item.ImageIndex = 2;
                    item.StateImageIndex = 2;
                    this.lvFilter.Items.Add(item);
                }
            }

            // Pruefungen
            sql = "SELECT ID, Schluessel FROM TBL_ANWENDUNG WHERE Schluessel like 'Settings.ZENRAVO-Pruefungenfilter.%' and UserID = @UserID order by Schluessel";
            dt = GlobalData.DB.DAL.getDataTable(sql, parameters);
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    string id = row["ID"].ToString();
                    string key = row["Schluessel"].ToString();
                    string name = key.Replace("Settings.ZENRAVO-Pruefungenfilter.", "");
                    name = name.Replace(".xml", "");
                    ListViewItem item = new ListViewItem();
                    item.Text = name;
                    item.Tag = id;
                    item.ImageIndex = 3;
                    item.StateImageIndex = 3;
                    this.lvFilter.Items.Add(item);
                }
            }

            // Lehrgaenge
            sql = "SELECT ID, Schluessel FROM TBL_ANWENDUNG WHERE Schluessel like 'Settings.ZENRAVO-Lehrgangsverwaltungsfilter.%' and UserID = @UserID order by Schluessel";
            dt = GlobalData.DB.DAL.getDataTable(sql, parameters);
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    string id = row["ID"].ToString();
                    string key = row["Schluessel"].ToString();
                    string name = key.Replace("Settings.ZENRAVO-Lehrgangsverwaltungsfilter.", "");
                    name = name.Replace(".xml", "");
                    ListViewItem item = new ListViewItem();
                    item.Text = name;
                    item.Tag = id;
                    item.ImageIndex = 4;
                    item.StateImageIndex = 4;
                    this.lvFilter.Items.Add(item);
                }
            }
        }

        #endregion

        #endregion

        #region Event Handling

        #region Private Event Handling

        /// <summary>
        /// Ties the delete button to the selection; with MultiSelect off, at most one item can be
        /// selected.
        /// </summary>
        private void lvFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lvFilter.SelectedItems.Count > 0)
            {
                this.tsbDeleteFilter.Enabled = true;
            }
            else
            {
                this.tsbDeleteFilter.Enabled = false;
            }
        }

        /// <summary>
        /// The shown name is used only in the confirmation text; the delete itself goes by the ID
        /// stored in Tag.
        /// </summary>
        private void tsbDeleteFilter_Click(object sender, EventArgs e)
        {
            if (this.lvFilter.SelectedItems.Count > 0)
            {
                ListViewItem item = this.lvFilter.SelectedItems[0];
                string filterName = item.Text;
                string id = item.Tag.ToString();
                if (MessageBox.Show("Den Filter '" + filterName + "' wirklich löschen?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    DataAccessParameterCollection parameters = new DataAccessParameterCollection();
                    int idInt = 0;
                    // An unparsable Tag leaves idInt at 0, which is still sent as @ID.
                    Int32.TryParse(id, out idInt);
                    string sql = "DELETE FROM TBL_ANWENDUNG WHERE ID = @ID";
                    parameters.Add("@ID", idInt, SqlDbType.Int);
                    GlobalData.DB.DAL.ExecuteNonQuery(sql, parameters);
                    loadSavedFilter();
                    // This runs after every confirmed delete, whichever of the five modules the
                    // filter belonged to.
                    GlobalData.refreshSavedInventarfilter();
                }
            }
        }

        #endregion

        #endregion
    }
}
