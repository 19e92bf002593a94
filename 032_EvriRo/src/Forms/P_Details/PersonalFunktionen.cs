/*
 * Lists a person's function assignments with start, end and duration, grouped by parent function,
 * and offers add, edit and delete. Add and edit open Funktion_zuweisen, and delete asks for
 * confirmation first; each successful change calls FillListview, which clears and rebuilds the
 * list from the database. The edit and delete buttons follow the current selection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ZenraVo.BLL;

namespace EvriRo.Forms.P_Details
{
    public partial class PersonalFunktionen : UserControl
    {
        Personal Personal;

        public PersonalFunktionen(Personal pPersonal)
        {
            InitializeComponent();

            this.Personal = pPersonal;

            this.lvFunktionen.Columns.Add("Funktion", 200);
            this.lvFunktionen.Columns.Add("Von", 150);
            this.lvFunktionen.Columns.Add("Bis", 150);
            // Only four visible columns; the function ID added as fifth subitem in FillListview
            // stays hidden but is read by Funktion_zuweisen.
            this.lvFunktionen.Columns.Add("Dauer", 150);
        }

        private void PersonalFunktionen_Load(object sender, EventArgs e)
        {
            FillListview();
        }

        private void FillListview()
        {
            lvFunktionen.Items.Clear();

            // A null table leaves the list empty after the Clear above.
            DataTable dt = GlobalData.personalDB.GetFunktionenByPersonal(this.Personal.ID);
            if (dt != null)
            {
                List<ListViewItem> personalFunktionList = new List<ListViewItem>();
                lvFunktionen.BeginUpdate();

                foreach (DataRow row in dt.Rows)
                {
                    decimal count = new decimal();

                    DateTime von = DateTime.Now;
                    // A missing start date falls back to the current time, giving a duration near
                    // zero.
                    if (!string.IsNullOrEmpty(row["Von"].ToString()))
                    {
                        von = DateTime.Parse(row["Von"].ToString());
                    }

                    DateTime? bis;
                    string bisString = "";
                    if (!string.IsNullOrEmpty(row["Bis"].ToString()))
                    {
                        bis = DateTime.Parse(row["Bis"].ToString());
                        bisString = bis.Value.ToShortDateString();
                    }
                    else
                    {
                        // An open-ended assignment is measured up to now while its end column
                        // stays blank.
                        bis = DateTime.Now;
                        bisString = null;
                    }

                    // Duration is whole days divided by 365, shown with up to two decimals: for
                    // example 548 days gives 548 / 365 = 1.501..., displayed as 1.5 Jahre with the
                    // current culture's decimal separator.
                    TimeSpan result = (TimeSpan)(bis - von);
                    int days = result.Days;
                    count = (decimal)days / 365;

                    string vonString = von.ToShortDateString();

                    string personalFunktionID = row["ID"].ToString();
                    string funktion = row["Funktion"].ToString();
                    string parent = row["Parent"].ToString();
                    string funktionID = row["FunktionID"].ToString();

                    ListViewItem lvi = new ListViewItem(funktion);
                    lvi.SubItems.Add(vonString);
                    lvi.SubItems.Add(bisString);
                    lvi.SubItems.Add(count.ToString("0.##") + " Jahre");
                    // The subitem order and the Tag must match what Funktion_zuweisen reads: 1
                    // start, 2 end, 4 function ID, Tag the assignment ID.
                    lvi.SubItems.Add(funktionID);

                    lvi.Tag = personalFunktionID;
                    ListViewGroup group = null;
                    if (!string.IsNullOrEmpty(parent))
                    {
                        string groupname = parent;
                        // Reuses an existing group with the parent's name so rows of the same
                        // parent share one header; rows without a parent stay ungrouped.
                        foreach (ListViewGroup lvgroup in lvFunktionen.Groups)
                        {
                            if (lvgroup.Name.Equals(groupname))
                            {
                                group = lvgroup;
                                lvi.Group = lvgroup;
                            }
                        }
                        if (group == null)
                        {
                            group = new ListViewGroup();
                            group.Header = groupname;
                            group.Name = groupname;
                            this.lvFunktionen.Groups.Add(group);
                            lvi.Group = group;
                        }
                    }
                    personalFunktionList.Add(lvi);
                }
                // Adding all items at once inside BeginUpdate and EndUpdate avoids a redraw per
                // row.
                this.lvFunktionen.Items.AddRange(personalFunktionList.ToArray());
                lvFunktionen.EndUpdate();
            }

        }

        private void tsbtn_Funktion_zuweisen_Click(object sender, EventArgs e)
        {
            Funktion_zuweisen fnZ = new Funktion_zuweisen(null, this.Personal.ID);

            // The dialog returns OK only after saving, so the list reloads only when data changed.
            if (fnZ.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                FillListview();
            }
        }

        private void tsbtnAendern_Click(object sender, EventArgs e)
        {
            if (lvFunktionen.SelectedItems != null && lvFunktionen.SelectedItems.Count > 0)
            {
                ListViewItem lvi = lvFunktionen.SelectedItems[0];

                Funktion_zuweisen fnZ = new Funktion_zuweisen(lvi, this.Personal.ID);

                if (fnZ.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    FillListview();
                }

            }
        }

        private void tsbtn_entfernen_Click(object sender, EventArgs e)
        {
            if (lvFunktionen.SelectedItems != null && lvFunktionen.SelectedItems.Count > 0)
            {
                // Deletion needs explicit confirmation; the Tag holds the assignment ID set in
                // FillListview.
                if (MessageBox.Show("Soll diese Funktion wirklich gelöscht werden?", "Wirklich Löschen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {

                    int personalFunktionID = Convert.ToInt32(lvFunktionen.SelectedItems[0].Tag);

                    GlobalData.personalDB.DeletePersonalFunktion(personalFunktionID);

                    FillListview();
                }
            }
        }

        private void lvFunktionen_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Edit and delete need a selected row, since both read SelectedItems[0].
            if (lvFunktionen.SelectedItems != null && lvFunktionen.SelectedItems.Count > 0)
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
