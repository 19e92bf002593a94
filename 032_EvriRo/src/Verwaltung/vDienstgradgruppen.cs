/*
 * User control that lists rank groups in a ListView, filters them by typed prefix and offers
 * create, edit and delete. The data access comes from the second constructor or from setDAL; after
 * the parameterless constructor, setDAL must run before Load, because Load fills the list through
 * db. Each list item's Tag holds its source DataRow, and edit and delete read the ID and group
 * name from that row. After a dialog returns OK or a delete succeeds, the list is reloaded with
 * the current search text so the filter stays in place.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.DAL;
namespace EvriRo.Verwaltung
{
    public partial class vDienstgradgruppen : UserControl
    {
        DataAccessSQLClient dal;
        PersonalDB db;

        /// <summary>
        /// Needed after the parameterless constructor; builds the PersonalDB used by every list and
        /// delete call.
        /// </summary>
        public void setDAL(DataAccessSQLClient dal)
        {
            this.dal = dal;
            db = new PersonalDB(this.dal);
        }

        public vDienstgradgruppen()
        {
            InitializeComponent();
        }

        public vDienstgradgruppen(DataAccessSQLClient dal)
        {
            InitializeComponent();
            this.dal = dal;
            db = new PersonalDB(this.dal);
        }
        /// <summary>
        /// Refetches the whole table on each call and keeps rows whose name starts with psuchtext,
        /// ignoring case through ToUpper. For example, "ma" keeps "Mannschaften". An empty string
        /// matches every row, because StartsWith("") is true.
        /// </summary>
        private void fillListView(string psuchtext)
        {

            DataTable tbl = db.getDienstgradGruppenDatatable();
            this.lvDienstgradGruppen.Items.Clear();

            foreach (DataRow r in tbl.Rows)
            {
                if (r["Gruppenname"].ToString().ToUpper().StartsWith(psuchtext.ToUpper()))
                {
                    ListViewItem item = new ListViewItem();

                    item.Text = r["Gruppenname"].ToString();
                    // The row is kept on the item so edit and delete can read ID and Gruppenname
                    // without another query.
                    item.Tag = r;

                    this.lvDienstgradGruppen.Items.Add(item);
                }
            }
        }
        /// <summary>
        /// Edit and delete act on the first selected item, so both buttons are enabled only while
        /// something is selected.
        /// </summary>
        private void checkControlStatus()
        {
            if (lvDienstgradGruppen.SelectedIndices.Count > 0)
            {
                tsbtnDienstgradGruppeBearbeiten.Enabled = true;
                tsbtnDienstgradGruppeLoeschen.Enabled = true;
            }

            else
            {
                tsbtnDienstgradGruppeBearbeiten.Enabled = false;
                tsbtnDienstgradGruppeLoeschen.Enabled = false;
            }
        }
        private void lvDienstgradGruppen_SelectedIndexChanged(object sender, EventArgs e)
        {
            checkControlStatus();
        }

        private void vDienstgradgruppen_Load(object sender, EventArgs e)
        {
            fillListView("");
        }

        private void tsbtnDienstgradGruppeLoeschen_Click(object sender, EventArgs e)
        {
            if (lvDienstgradGruppen.SelectedIndices.Count > 0)
            {
                DataRow myRow = (DataRow)lvDienstgradGruppen.SelectedItems[0].Tag;
                int iGruppenID = Convert.ToInt32(myRow["ID"].ToString());

                if (MessageBox.Show("Soll die Dienstgradgruppe '" + myRow["Gruppenname"] + "' sicher gelöscht werden?",
                        "Hinweis", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Deletion goes ahead only when no record uses the group; otherwise the user
                    // is told and the row stays.
                    if (!db.Check_Dienstgradgruppe_OnUse(iGruppenID))
                    {
                        db.DeleteDienstgradGruppe(iGruppenID);
                        // Reloads with the current search text so the filter stays in place after
                        // the row disappears.
                        fillListView(this.tstxtSuchen.Text);
                    }
                    else
                    {
                        MessageBox.Show("Diese Dienstgradgruppe wird bereits verwendet. Löschen nicht möglich");
                    }
                }

            }

        }

        private void tsbtnDienstgradGruppeBearbeiten_Click(object sender, EventArgs e)
        {
            if (lvDienstgradGruppen.SelectedIndices.Count > 0)
            {
                DataRow myRow = (DataRow)lvDienstgradGruppen.SelectedItems[0].Tag;
                String sGruppenname = myRow["Gruppenname"].ToString();
                int iGruppenID = Convert.ToInt32(myRow["ID"].ToString());

                // Edit mode of the dialog, given the selected row's ID and current name.
                Dienstgradgruppe oGruppe = new Dienstgradgruppe(iGruppenID, sGruppenname, this.dal);

                if (oGruppe.ShowDialog() == DialogResult.OK)
                {
                    fillListView(this.tstxtSuchen.Text);
                }
            }
        }

        private void tsbtnDienstgradGruppeAnlegen_Click(object sender, EventArgs e)
        {
            // Create mode of the dialog; the list is refreshed only if it returns OK.
            Dienstgradgruppe oGruppe = new Dienstgradgruppe(this.dal);

            if (oGruppe.ShowDialog() == DialogResult.OK)
            {
                fillListView(this.tstxtSuchen.Text);
            }
        }

        private void tstxtSuchen_TextChanged(object sender, EventArgs e)
        {
            // Text that is empty after trimming shows all groups; other text filters, using the
            // untrimmed text as the prefix.
            if (this.tstxtSuchen.Text.Trim().Length > 0)
            {
                // Text containing an apostrophe is marked with the second color and does not
                // refresh the list, so the last result stays visible.
                if (!this.tstxtSuchen.Text.Contains("'"))
                {
                    tstxtSuchen.BackColor = GlobalData.ColorSelection_1;

                    //suche filtern
                    String psuchtext = this.tstxtSuchen.Text;

                    //ListView fuellen
                    fillListView(psuchtext);
                }

                else
                {
                    tstxtSuchen.BackColor = GlobalData.ColorSelection_2;
                }


            }
            else
            {
                tstxtSuchen.BackColor = Color.White;
                // Whitespace-only input trims to "", which lists every group.
                String psuchtext = this.tstxtSuchen.Text.Trim();
                fillListView(psuchtext);
            }
        }
    }
}
