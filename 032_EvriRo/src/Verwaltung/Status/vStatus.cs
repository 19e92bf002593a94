/*
 * Lists all personnel statuses in a one-column list, filtered by a case-insensitive name prefix
 * typed into the toolbar search box, and lets the user create, edit and delete them. Every refresh
 * reloads the statuses from GlobalData.personalDB. Each list item carries its PersonalStatus in
 * Tag, and the edit and delete handlers read it back from there. The edit and delete buttons
 * follow the selection and the user's rights. The connection passed in through setDAL is handed on
 * to the frmStatus dialog.
 */
using System;
using System.Windows.Forms;
using ZenraVo.DAL;
using ZenraVo.BLL;

namespace EvriRo.Verwaltung.Status
{
    public partial class vStatus : UserControl
    {
        private enum Status
        {
            neu,
            aktualisieren
        }
        private PersonalDB db;
        private PersonalStatusDictionary statusDict;
        private DataAccessSQLClient dal;
        private Status myStatus;

        public vStatus()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the connection that the create and edit handlers pass to frmStatus, so call it
        /// before those buttons are used.
        /// </summary>
        public void setDAL(DataAccessSQLClient dal)
        {
            this.dal = dal;
        }

        private void vStatus_Load(object sender, EventArgs e)
        {
            fillListview("");
        }
     
        /// <summary>
        /// Reloads the dictionary on each call, so changes made through the dialogs or the delete
        /// handler show up. An empty search text matches every name because StartsWith("") is true.
        /// For example, "ak" becomes "AK" and matches a status named "Aktiv".
        /// </summary>
        private void fillListview(string psuchtext)
        {
            statusDict = GlobalData.personalDB.getPersonalStatiDictionary();
            listView1.Items.Clear();
            
            foreach (PersonalStatus ps in statusDict)
            {
                if (ps.Name.ToUpper().StartsWith(psuchtext.ToUpper()))
                {
                    ListViewItem lvi = new ListViewItem();

                    lvi.Text = ps.Name;
                    lvi.Tag = ps;

                    listView1.Items.Add(lvi);
                }
            }
        }


        /// <summary>
        /// With a selection, each button is enabled only if the user holds the matching Function
        /// right. Without that right the button keeps its current state, which is disabled, either
        /// from the designer or from the last empty selection.
        /// </summary>
        private void checkControlStatus()
        {
            if (listView1.SelectedIndices.Count > 0)
            {
                if (GlobalData.UserRights.hasObjectRight("Function", "open", "EditPersonalStatus"))
                {
                    tsbtnStatusBearbeiten.Enabled = true;
                }
                
                if (GlobalData.UserRights.hasObjectRight("Function", "open", "DeletePersonalStatus"))
                {
                    tsbtStatusLoeschen.Enabled = true;
                }
            }
            else
            {
                tsbtnStatusBearbeiten.Enabled = false;
                tsbtStatusLoeschen.Enabled = false;
            }
        }

  

        private void listView1_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            checkControlStatus();
        }


        private void tsbtnStatusAnlegen_Click(object sender, EventArgs e)
        {
            frmStatus f_status = new frmStatus(dal);
            // The list is refilled only when the dialog returns OK, and the current search text is
            // kept.
            if (f_status.ShowDialog() == DialogResult.OK)
            {
                fillListview(tstxtSuchen.Text);
            }
        }


        private void tsbtnStatusBearbeiten_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedIndices.Count > 0)
            {
                // Only the first selected item is used.
                PersonalStatus ps = listView1.SelectedItems[0].Tag as PersonalStatus;
                if (ps != null)
                {
                    frmStatus f_status = new frmStatus(ps, dal);
                    if (f_status.ShowDialog() == DialogResult.OK)
                    {
                        fillListview(tstxtSuchen.Text);
                    }
                }
            }
        }

        private void tsbtStatusLoeschen_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedIndices.Count > 0)
            {
                PersonalStatus ps = listView1.SelectedItems[0].Tag as PersonalStatus;
                if (ps != null)
                {
                    if (MessageBox.Show("Soll der Status '" + ps.Name + "' sicher gelöscht werden?", "Hinweis", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // A true result means the status is still assigned to persons, so deletion
                        // is refused.
                        if (GlobalData.personalDB.check_Personal_Status(ps.ID))
                        {
                            MessageBox.Show("Dieser Status ist bereits Personen zugewiesen. Löschen nicht möglich");
                        }
                        else
                        {
                            GlobalData.personalDB.DeleteStatus(ps.ID);
                            fillListview(tstxtSuchen.Text);
                            // Clearing the list during the refill removes the selection, so both
                            // buttons are switched off to match it.
                            tsbtnStatusBearbeiten.Enabled = false;
                            tsbtStatusLoeschen.Enabled = false;
                        }
                    }
                }
            }
        }


        private void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
        {

        }

        /// <summary>
        /// Text containing an apostrophe only turns the box ColorSelection_2 and leaves the list as
        /// it was. Other non-blank text is passed untrimmed, so a leading space makes the prefix
        /// miss names that start with a letter. Blank text resets the colour and shows all
        /// statuses.
        /// </summary>
        private void tstxtSuchen_TextChanged(object sender, EventArgs e)
        {
            if (tstxtSuchen.Text.Trim().Length > 0)
            {
                string tmp = tstxtSuchen.Text.Substring(0, 1);
                if (!tstxtSuchen.Text.Contains("'"))
                {
                    tstxtSuchen.BackColor = GlobalData.ColorSelection_1;
                    string txt_tstxtSuchen = tstxtSuchen.Text;
                    fillListview(txt_tstxtSuchen);
                }
                else
                {
                    tstxtSuchen.BackColor = GlobalData.ColorSelection_2;
                }
            }
            else
            {
                tstxtSuchen.BackColor = System.Drawing.Color.White;
                string txt_tstxtSuchen = tstxtSuchen.Text.Trim();
                fillListview(txt_tstxtSuchen);
            }
        }


     }
}
