/*
 * User control listing the honors of one person, grouped by their parent honor. FillListview
 * clears the items and rebuilds them from GetEhrungenByPersonal on load and after each add, edit
 * or delete. The add and edit buttons open Ehrung_zuweisen, passing null or the selected item, and
 * reload only when it returns OK; delete asks for confirmation first. Selection changes enable or
 * disable the edit and delete buttons, which start disabled.
 */
using ZenraVo.BLL;
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
namespace EvriRo.Forms.P_Details
{
    public partial class PersonalEhrungen : UserControl
    {
        private Personal Personal;

        public PersonalEhrungen(Personal pPersonal)
        {
            InitializeComponent();
            Personal = pPersonal;
            // Three visible columns; the fourth subitem added in FillListview has no column, so it
            // is not shown, but Ehrung_zuweisen reads it.
            lvEhrungen.Columns.Add("Ehrung", 200);
            lvEhrungen.Columns.Add("Verleihdatum", 150);
            lvEhrungen.Columns.Add("Bemerkung", 150);
        }

        private void PersonalEhrungen_Load(object sender, EventArgs e)
        {
            FillListview();
        }

        private void FillListview()
        {
            // Only items are cleared; groups stay in lvEhrungen.Groups and are found again by name
            // on the next fill.
            lvEhrungen.Items.Clear();
            DataTable dt = GlobalData.personalDB.GetEhrungenByPersonal(Personal.ID);
            if (dt != null)
            {
                List<ListViewItem> items = new List<ListViewItem>();
                lvEhrungen.BeginUpdate();
                foreach (DataRow row in dt.Rows)
                {
                    // The value is turned into a string and parsed under the current culture; a
                    // DBNull date gives an empty string, which Convert.ToDateTime rejects with an
                    // exception.
                    DateTime verleihdatum = Convert.ToDateTime(row["Verleihdatum"].ToString());
                    string personalehrungID = row["ID"].ToString();
                    string ehrung = row["Ehrung"].ToString();
                    string verleihdatumS = verleihdatum.ToShortDateString();
                    string bemerkung = row["Bemerkung"].ToString();
                    string parent = row["Parent"].ToString();
                    string ehrungID = row["EhrungID"].ToString();
                    // Subitem order 0 name, 1 short date, 2 remark, 3 EhrungID, plus the row ID in
                    // Tag, is what the Ehrung_zuweisen constructor reads back.
                    ListViewItem lvi = new ListViewItem(ehrung);
                    lvi.SubItems.Add(verleihdatumS);
                    lvi.SubItems.Add(bemerkung);
                    lvi.SubItems.Add(ehrungID);
                    lvi.Tag = personalehrungID;
                    ListViewGroup lvGroup = null;
                    // A DBNull Parent becomes an empty string, so such rows get no group. For
                    // Parent values A, A, B the first row creates group A, the second finds it in
                    // the loop and the third creates B.
                    if (!String.IsNullOrEmpty(parent))
                    {
                        string groupName = parent;
                        foreach (ListViewGroup group in lvEhrungen.Groups)
                        {
                            if (group.Name.Equals(groupName))
                            {
                                lvGroup = group;
                                lvi.Group = group;
                            }
                        }
                        if (lvGroup == null)
                        {
                            lvGroup = new ListViewGroup();
                            lvGroup.Header = groupName;
                            lvGroup.Name = groupName;
                            lvEhrungen.Groups.Add(lvGroup);
                            lvi.Group = lvGroup;
                        }
                    }
                    items.Add(lvi);
                }
                // Items are collected first and added in one AddRange between BeginUpdate and
                // EndUpdate, so the list is not repainted per row.
                lvEhrungen.Items.AddRange(items.ToArray());
                lvEhrungen.EndUpdate();
            }
        }

        private void tsbtn_Ehrung_zuweisen_Click(object sender, EventArgs e)
        {
            Ehrung_zuweisen ehrungF = new Ehrung_zuweisen(null, Personal.ID);
            if (ehrungF.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                FillListview();
            }
        }

        private void tsbtnAendern_Click(object sender, EventArgs e)
        {
            if (lvEhrungen.SelectedItems != null && lvEhrungen.SelectedItems.Count > 0)
            {
                
                // MultiSelect is off, so index 0 is the only selected item.
                ListViewItem lvi = lvEhrungen.SelectedItems[0];
                Ehrung_zuweisen ehrungF = new Ehrung_zuweisen(lvi, Personal.ID);
                if (ehrungF.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    FillListview();
                }
            }
        }

        private void tsbtn_entfernen_Click(object sender, EventArgs e)
        {
            if (lvEhrungen.SelectedItems != null && lvEhrungen.SelectedItems.Count > 0)
            {
                if (MessageBox.Show("Soll diese Ehrung wirklich gelöscht werden?", "Wirklich Löschen?", 
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The Tag holds the row's ID column as a string, so it is converted back to an
                    // int for the delete call.
                    int ehrungID = Convert.ToInt32(lvEhrungen.SelectedItems[0].Tag);
                    GlobalData.personalDB.DeletePersonalEhrung(ehrungID);
                    FillListview();
                }
            }
        }

        private void lvEhrungen_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvEhrungen.SelectedItems != null && lvEhrungen.SelectedItems.Count > 0)
            {
                tsbtnAendern.Enabled = true;
                tsbtn_entfernen.Enabled = true;
            }
            else
            {
                tsbtnAendern.Enabled = false;
                tsbtn_entfernen.Enabled = false;
            }
        }
    }
}
