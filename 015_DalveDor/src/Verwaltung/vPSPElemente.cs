/*
 * User control that lists PSP elements from Global.DB in an owner-drawn list view and lets the
 * user create, edit, search, delete or deactivate them. fillListview is the single reload path: it
 * loads all rows, optionally narrows them by a search term, and stores each source DataRow in its
 * item's Tag, which the edit and delete handlers read back for the selected item. Creating and
 * editing go through the PSPElemente dialog, and the list reloads only when that dialog returns
 * OK. Before deleting, the code checks every table that references the PSP element table, and a
 * referenced element can only be deactivated.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace DalveDor.Verwaltung
{
    public partial class vPSPElemente : UserControl
    {
        public vPSPElemente()
        {
            InitializeComponent();

            // The Aktiv column is added after the designer columns, so it is the fifth column and
            // shows the fifth sub-item built in fillListview; it displays images and cannot be
            // toggled.
            ZenraVo.CTR.ElnoNoBoolColumnHeader colAktiv = new ZenraVo.CTR.ElnoNoBoolColumnHeader("Aktiv", 100);
            colAktiv.Editable = false;
            colAktiv.TrueImage = Properties.Resources.Haken;
            colAktiv.FalseImage = Properties.Resources.Kasten;
            lvPSPElemente.Columns.Add(colAktiv);
        }

        /// <summary>
        /// Escapes a term for a DataView LIKE filter: the wildcard and bracket characters are
        /// wrapped in brackets so they match literally, and a single quote is doubled so it cannot
        /// end the string literal. Example: 50%'a becomes 50[%]''a.
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in value)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    sb.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        private void fillListview(string psuchtext)
        {
            // DoEvents lets the wait form paint before the blocking database call.
            Global.frmWait.setMessage("Lade PSPElemente...");
            Global.frmWait.Show();
            Application.DoEvents();
            lvPSPElemente.Items.Clear();

            DataTable PSPElemente = Global.DB.GetPSPElemente();

            // A null or empty term skips filtering, so every row is listed.
            if (!string.IsNullOrEmpty(psuchtext))
            {
                string suchwert = EscapeLikeValue(psuchtext);
                DataView dvPSP = new DataView(PSPElemente);
                // The term may match anywhere in Element, Text or Nummer; for the term 12 the
                // filter reads Element like '%12%' OR Text like '%12%' OR Nummer like '%12%'.
                // ToTable copies the matching rows into a new table.
                dvPSP.RowFilter = "Element like '%" + suchwert + "%' OR Text like '%" + suchwert + "%' OR Nummer like '%" + suchwert + "%'";
                PSPElemente = dvPSP.ToTable();
            }

            foreach (DataRow drPSP in PSPElemente.Rows)
            {
                ListViewItem lvItem = new ListViewItem();
                // Sub-items follow the column order: Element, Text, Nummer, Investiv, then the
                // Aktiv flag.
                lvItem.Text = drPSP["Element"].ToString();
                lvItem.SubItems.Add(drPSP["Text"].ToString());
                lvItem.SubItems.Add(drPSP["Nummer"].ToString());
                lvItem.SubItems.Add(drPSP["Investiv"].ToString());

                // Convert.ToBoolean accepts only True or False text here; an empty string, such as
                // the one DBNull produces, throws.
                if (Convert.ToBoolean(drPSP["Aktiv"].ToString()))
                {
                    lvItem.SubItems.Add(new ZenraVo.CTR.ElnoNoBoolListViewSubItem(true));
                }
                else
                {
                    lvItem.SubItems.Add(new ZenraVo.CTR.ElnoNoBoolListViewSubItem(false));
                }

                // The Tag keeps the source row, so the edit and delete handlers can read ID and
                // Aktiv without another query.
                lvItem.Tag = (DataRow)drPSP;
                lvPSPElemente.Items.Add(lvItem);
            }
            Global.frmWait.setMessage("");
            Global.frmWait.Hide();
        }

        private void vPSPElemente_Load(object sender, EventArgs e)
        {
            this.fillListview("");
        }

        private void tsbtnPSPElementAnlegen_Click(object sender, EventArgs e)
        {
            PSPElemente frm = new PSPElemente(Global.Formtyp.Neu, null);
            if (frm.ShowDialog() == DialogResult.OK)
                fillListview("");
        }

        private void lvPSPElemente_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Edit and delete are usable only while an item is selected.
            if (lvPSPElemente.SelectedItems.Count > 0)
            {
                tsbtnPSPElementBearbeiten.Enabled = true;
                tsbtnPSPElementLoeschen.Enabled = true;
            }
            else
            {
                tsbtnPSPElementBearbeiten.Enabled = false;
                tsbtnPSPElementLoeschen.Enabled = false;
            }
        }

        private void tsbtnPSPElementBearbeiten_Click(object sender, EventArgs e)
        {
            if (lvPSPElemente.SelectedItems.Count > 0)
            {
                PSPElemente frm = new PSPElemente(Global.Formtyp.Bearbeiten, (DataRow)lvPSPElemente.SelectedItems[0].Tag);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Keeps the current search: apostrophes are removed and the term is trimmed
                    // before reloading.
                    string strSuche = "";
                    if (tstxtSuchen.Text.Trim().Length > 0)
                    {
                        strSuche = tstxtSuchen.Text.Replace("'", "").Trim();
                    }
                    fillListview(strSuche);
                }
            }
        }

        private void lvPSPElemente_DoubleClick(object sender, EventArgs e)
        {
            if (lvPSPElemente.SelectedItems.Count > 0)
            {
                PSPElemente frm = new PSPElemente(Global.Formtyp.Bearbeiten, (DataRow)lvPSPElemente.SelectedItems[0].Tag);
                // Reloads the full list with no search term.
                if (frm.ShowDialog() == DialogResult.OK)
                    this.fillListview("");
            }
        }

        private void tstxtSuchen_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                string strSuche = "";
                if (tstxtSuchen.Text.Trim().Length > 0)
                {
                    strSuche = tstxtSuchen.Text.Replace("'", "").Trim();
                    // A yellow box marks an active filter, and white shows that none is applied.
                    tstxtSuchen.BackColor = System.Drawing.Color.Yellow;
                }
                else
                {
                    tstxtSuchen.BackColor = System.Drawing.Color.White;
                }

                fillListview(strSuche);
            }
        }

        private void tsbtnPSPElementLoeschen_Click(object sender, EventArgs e)
        {
            if (lvPSPElemente.SelectedItems.Count < 1)
                return;

            // Only the first selected item is acted on.
            object PSPElementID = ((DataRow)lvPSPElemente.SelectedItems[0].Tag)["ID"];

            // Deletion is offered only when no referencing row uses this ID; otherwise the element
            // can at most be deactivated.
            if (this.CheckLoeschenOkay(PSPElementID))
            {
                if (MessageBox.Show("Soll das PSP-Element wirklich gelöscht werden?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    string strSuche = "";
                    if (tstxtSuchen.Text.Trim().Length > 0)
                    {
                        strSuche = tstxtSuchen.Text.Replace("'", "").Trim();
                    }

                    Global.DB.DeletePSPElementByID(PSPElementID);

                    fillListview(strSuche);
                }
                else
                {
                    return;
                }
            }
            else
            {
                // An element that is already inactive gets only an information message.
                bool Aktiv = (bool)((DataRow)lvPSPElemente.SelectedItems[0].Tag)["Aktiv"];

                if (Aktiv == true)
                {
                    if (MessageBox.Show("Das PSP-Element kann nicht gelöscht werden, da es bereits in Bestellungen verwendet wird.\nWollen sie es stattdessen deaktivieren?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        string strSuche = "";
                        if (tstxtSuchen.Text.Trim().Length > 0)
                        {
                            strSuche = tstxtSuchen.Text.Replace("'", "").Trim();
                        }

                        Global.DB.DeaktivierePSPElementByID(PSPElementID);

                        fillListview(strSuche);
                    }
                }
                else
                {
                    MessageBox.Show("Das PSP-Element kann nicht gelöscht werden, da es bereits in Bestellungen verwendet wird.", "PSP-Element löschen", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Returns false as soon as any foreign-key column of a table referencing
        /// MOD_BESTELLWESEN_PSPELEMENTE holds this ID, and true when none does or when no
        /// referencing tables are returned. Example: one referencing table with two matching rows
        /// gives a count of 2 and an immediate false.
        /// </summary>
        private bool CheckLoeschenOkay(object ID)
        {
            DataTable FremdTable;
            string FKTable;
            string FKColumn;
            int numberOfOccs = 0;

            FremdTable = Global.DB.GetAllReferencedTables("MOD_BESTELLWESEN_PSPELEMENTE");

            foreach (DataRow item in FremdTable.Rows)
            {
                FKTable = item["FKTABLE_NAME"].ToString();
                FKColumn = item["FKCOLUMN_Name"].ToString();

                numberOfOccs = Global.DB.GetCountOfOccurrences(FKTable, FKColumn, ID);

                if (numberOfOccs > 0)
                    return false;
            }
            return true;
        }
    }
}
